using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmDialogResultOk
    {
        public Label lblcaption, lblmsg;
        private Button btnOk;

        private void InitializeComponent()
        {
            this.lblcaption = new Label { Font = new Font("Arial", 12F, FontStyle.Bold), Location = new Point(10, 10), Size = new Size(380, 28), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            this.lblmsg = new Label { Font = new Font("Arial", 10F), Location = new Point(10, 45), Size = new Size(380, 70), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            this.btnOk = new Button { Text = "OK", Font = new Font("Arial", 10F, FontStyle.Bold), Location = new Point(150, 125), Size = new Size(100, 45), TabIndex = 0 };
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(400, 185);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.lblcaption, this.lblmsg, this.btnOk });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmDialogResultOk";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
