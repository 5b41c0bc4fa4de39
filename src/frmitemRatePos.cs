using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmitemRatePos : Form
    {
        public frmitemRatePos()
        {
        }
    }
}
