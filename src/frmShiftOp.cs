using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmShiftOp : Form
    {
        public frmShiftOp()
        {
        }

        public string ShiftOp = "";
    }
}
