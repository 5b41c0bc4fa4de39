using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmGroupMaster : Form
    {
        public frmGroupMaster()
        {
        }
    }
}
