using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmCollectionReport : Form
    {
        public frmCollectionReport()
        {
        }
    }
}
