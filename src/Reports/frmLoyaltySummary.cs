using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmLoyaltySummary : Form
    {
        public frmLoyaltySummary()
        {
        }
    }
}
