using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmKotModify : Form
    {
        public frmKotModify()
        {
        }
    }
}
