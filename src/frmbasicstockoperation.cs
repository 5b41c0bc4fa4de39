using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmbasicstockoperation : Form
    {
        public frmbasicstockoperation()
        {
        }
    }
}
