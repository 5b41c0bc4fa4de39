using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmStatisticsreport : Form
    {
        public frmStatisticsreport()
        {
        }
    }
}
