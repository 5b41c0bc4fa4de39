using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmmiscTools
    {
        private Button btnbilldatechange, btnClose;

        private void InitializeComponent()
        {
            Font font = new Font("Arial", 10F, FontStyle.Bold);
            this.btnbilldatechange = new Button { Text = "Bill Date Change", Font = font, Location = new Point(15, 15), Size = new Size(160, 64), TabIndex = 0 };
            this.btnClose = new Button { Text = "Close", Font = font, Location = new Point(185, 15), Size = new Size(160, 64), TabIndex = 1 };
            this.btnbilldatechange.Click += new System.EventHandler(this.btnbilldatechange_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(360, 95);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.btnbilldatechange, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmmiscTools";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tools";
        }
    }
}
