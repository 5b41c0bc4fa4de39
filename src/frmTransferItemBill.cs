using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmTransferItemBill : Form
    {
        public frmTransferItemBill()
        {
        }
    }
}
