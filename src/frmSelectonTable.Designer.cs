using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmSelectonTable
    {
        private Button btnKOT, btnBill;

        private void InitializeComponent()
        {
            this.btnKOT = new Button { Text = "KOT", Font = new Font("Arial", 12F, FontStyle.Bold), Location = new Point(15, 15), Size = new Size(120, 70), TabIndex = 0 };
            this.btnBill = new Button { Text = "Bill", Font = new Font("Arial", 12F, FontStyle.Bold), Location = new Point(145, 15), Size = new Size(120, 70), TabIndex = 1 };
            this.btnKOT.Click += new System.EventHandler(this.btnKOT_Click);
            this.btnBill.Click += new System.EventHandler(this.btnBill_Click);
            this.ClientSize = new Size(280, 100);
            this.Controls.AddRange(new Control[] { this.btnKOT, this.btnBill });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmSelectonTable";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Table";
        }
    }
}
