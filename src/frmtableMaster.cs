using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmtableMaster : Form
    {
        public frmtableMaster()
        {
        }
    }
}
