using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmSelectonTable : Form
    {
        public frmSelectonTable()
        {
        }
    }
}
