using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmCopyRatetoAnotherPOS : Form
    {
        public frmCopyRatetoAnotherPOS()
        {
        }
    }
}
