using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmTableStatus : Form
    {
        public frmTableStatus()
        {
        }
    }
}
