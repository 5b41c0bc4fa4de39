using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmKitchenMaster : Form
    {
        public frmKitchenMaster()
        {
        }
    }
}
