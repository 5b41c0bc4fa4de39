using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmRecalculateBill : Form
    {
        public frmRecalculateBill()
        {
        }

        public string Flag = "";
    }
}
