using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmSaleCustomerAgent : Form
    {
        public frmSaleCustomerAgent()
        {
        }
    }
}
