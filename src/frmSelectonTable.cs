using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Asks whether a busy table opens for a KOT or for its bill: global.returnval "K" or "B".</summary>
    public partial class frmSelectonTable : Form
    {
        public frmSelectonTable()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        private void btnKOT_Click(object sender, EventArgs e)
        {
            global.returnval = "K";
            Close();
        }

        private void btnBill_Click(object sender, EventArgs e)
        {
            global.returnval = "B";
            Close();
        }
    }
}
