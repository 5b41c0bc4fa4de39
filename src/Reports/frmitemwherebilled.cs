using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmitemwherebilled : Form
    {
        public frmitemwherebilled()
        {
        }
    }
}
