using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmtableWiseKOTreportcs : Form
    {
        public frmtableWiseKOTreportcs()
        {
        }
    }
}
