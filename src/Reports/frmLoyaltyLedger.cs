using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmLoyaltyLedger : Form
    {
        public frmLoyaltyLedger()
        {
        }
    }
}
