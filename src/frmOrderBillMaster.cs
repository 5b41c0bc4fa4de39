using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmOrderBillMaster : Form
    {
        public frmOrderBillMaster()
        {
        }
    }
}
