using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmCardMaster : Form
    {
        public frmCardMaster()
        {
        }
    }
}
