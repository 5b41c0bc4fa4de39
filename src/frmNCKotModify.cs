using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmNCKotModify : Form
    {
        public frmNCKotModify()
        {
        }
    }
}
