using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmBillReprint : Form
    {
        public frmBillReprint()
        {
        }
    }
}
