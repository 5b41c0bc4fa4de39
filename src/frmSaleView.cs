using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmSaleView : Form
    {
        public frmSaleView()
        {
        }
    }
}
