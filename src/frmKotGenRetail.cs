using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmKotGenRetail : Form
    {
        public frmKotGenRetail()
        {
        }
    }
}
