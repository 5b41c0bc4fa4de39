using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmKotGenHD : Form
    {
        public frmKotGenHD()
        {
        }
    }
}
