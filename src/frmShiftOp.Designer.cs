using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmShiftOp
    {
        private Label label1, label2, lblDate, lblShift;
        private Button btnok, btnClose;

        private void InitializeComponent()
        {
            Font font = new Font("Arial", 11F, FontStyle.Bold);
            this.label1 = new Label { Text = "Date", Location = new Point(20, 22), AutoSize = true, BackColor = Color.Transparent, ForeColor = Color.Black };
            this.lblDate = new Label { Font = font, Location = new Point(100, 20), AutoSize = true, BackColor = Color.Transparent };
            this.label2 = new Label { Text = "Shift", Location = new Point(20, 57), AutoSize = true, BackColor = Color.Transparent, ForeColor = Color.Black };
            this.lblShift = new Label { Font = font, Location = new Point(100, 55), AutoSize = true, BackColor = Color.Transparent };
            this.btnok = new Button { Font = font, Location = new Point(20, 95), Size = new Size(130, 45), TabIndex = 0 };
            this.btnClose = new Button { Text = "Close", Font = font, Location = new Point(160, 95), Size = new Size(130, 45), TabIndex = 1 };
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(310, 155);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.label1, this.lblDate, this.label2, this.lblShift, this.btnok, this.btnClose });
            this.Font = new Font("Arial", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmShiftOp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Shift";
            this.Load += new System.EventHandler(this.frmShiftOp_Load);
        }
    }
}
