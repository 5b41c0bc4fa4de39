using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmKotGenRoom : Form
    {
        public frmKotGenRoom()
        {
        }
    }
}
