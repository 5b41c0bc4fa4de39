using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmSalesReport : Form
    {
        public frmSalesReport()
        {
        }
    }
}
