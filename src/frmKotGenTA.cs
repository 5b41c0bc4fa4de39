using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmKotGenTA : Form
    {
        public frmKotGenTA()
        {
        }
    }
}
