using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmselectNCType
    {
        private FlowLayoutPanel pnlType;
        private Button btnClose;

        private void InitializeComponent()
        {
            this.pnlType = new FlowLayoutPanel { Location = new Point(10, 10), Size = new Size(420, 200), AutoScroll = true, BackColor = Color.Transparent };
            this.btnClose = new Button { Text = "Close", Font = new Font("Arial", 10F, FontStyle.Bold), Location = new Point(330, 220), Size = new Size(100, 45) };
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(440, 275);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.pnlType, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmselectNCType";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "NC Type";
            this.Load += new System.EventHandler(this.frmselectNCType_Load);
        }
    }
}
