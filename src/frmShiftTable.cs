using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmShiftTable : Form
    {
        public frmShiftTable()
        {
        }
    }
}
