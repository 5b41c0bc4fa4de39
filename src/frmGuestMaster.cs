using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmGuestMaster : Form
    {
        public frmGuestMaster()
        {
        }
    }
}
