using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmTableSectionReportcs : Form
    {
        public frmTableSectionReportcs()
        {
        }
    }
}
