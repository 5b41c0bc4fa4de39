using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmDashboard : Form
    {
        public frmDashboard()
        {
        }
    }
}
