using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmOutletmaster : Form
    {
        public frmOutletmaster()
        {
        }
    }
}
