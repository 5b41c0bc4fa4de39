using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmkeyboard : Form
    {
        public frmkeyboard()
        {
        }
    }
}
