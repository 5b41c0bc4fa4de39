using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmItemMasterDetail : Form
    {
        public frmItemMasterDetail()
        {
        }
    }
}
