using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmNCbillmodification : Form
    {
        public frmNCbillmodification()
        {
        }
    }
}
