using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmkeyboard
    {
        private TextBox txtValue;
        private Button btnSpace, btnBack, btnClear, btnOk, btnCancel;

        private void InitializeComponent()
        {
            Font font = new Font("Arial", 10F, FontStyle.Bold);
            this.txtValue = new TextBox { Font = new Font("Arial", 14F), Location = new Point(10, 12), Size = new Size(618, 29), TabIndex = 0 };
            this.btnSpace = new Button { Text = "Space", Font = font, Location = new Point(10, 290), Size = new Size(184, 55) };
            this.btnBack = new Button { Text = "Back", Font = font, Location = new Point(196, 290), Size = new Size(106, 55) };
            this.btnClear = new Button { Text = "Clear", Font = font, Location = new Point(304, 290), Size = new Size(106, 55) };
            this.btnOk = new Button { Text = "OK", Font = font, Location = new Point(412, 290), Size = new Size(106, 55) };
            this.btnCancel = new Button { Text = "Cancel", Font = font, Location = new Point(520, 290), Size = new Size(108, 55) };
            this.btnSpace.Click += new System.EventHandler(this.btnKey_Click);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(640, 355);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.txtValue, this.btnSpace, this.btnBack, this.btnClear, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmkeyboard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Keyboard";
            this.Load += new System.EventHandler(this.frmkeyboard_Load);
        }
    }
}
