using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmDialogResultYesNo
    {
        public Label lblcaption, lblmsg;
        private Button btnYes, btnNo;

        private void InitializeComponent()
        {
            this.lblcaption = new Label { Font = new Font("Arial", 12F, FontStyle.Bold), Location = new Point(10, 10), Size = new Size(380, 28), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            this.lblmsg = new Label { Font = new Font("Arial", 10F), Location = new Point(10, 45), Size = new Size(380, 70), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            this.btnYes = new Button { Text = "Yes", Font = new Font("Arial", 10F, FontStyle.Bold), Location = new Point(95, 125), Size = new Size(100, 45), TabIndex = 0 };
            this.btnNo = new Button { Text = "No", Font = new Font("Arial", 10F, FontStyle.Bold), Location = new Point(205, 125), Size = new Size(100, 45), TabIndex = 1 };
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.ClientSize = new Size(400, 185);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.lblcaption, this.lblmsg, this.btnYes, this.btnNo });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmDialogResultYesNo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
