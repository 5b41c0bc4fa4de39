using System.Windows.Forms;

namespace Restaurant
{
    partial class frmUserPermission
    {
        private Label lbluser, lblpassword;
        private TextBox txtuser, txtpassword;
        private Button btnok, btncancel;

        private void InitializeComponent()
        {
            this.lbluser = new Label { Text = "User ID", Location = new System.Drawing.Point(20, 23), AutoSize = true };
            this.txtuser = new TextBox { Location = new System.Drawing.Point(110, 20), Width = 160, TabIndex = 0 };
            this.lblpassword = new Label { Text = "Password", Location = new System.Drawing.Point(20, 58), AutoSize = true };
            this.txtpassword = new TextBox { Location = new System.Drawing.Point(110, 55), Width = 160, TabIndex = 1, UseSystemPasswordChar = true };
            this.btnok = new Button { Text = "OK", Location = new System.Drawing.Point(110, 95), TabIndex = 2 };
            this.btncancel = new Button { Text = "Cancel", Location = new System.Drawing.Point(195, 95), TabIndex = 3 };
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            this.AcceptButton = this.btnok;
            this.CancelButton = this.btncancel;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.AddRange(new Control[] { this.lbluser, this.txtuser, this.lblpassword, this.txtpassword, this.btnok, this.btncancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserPermission";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "User Login";
        }
    }
}
