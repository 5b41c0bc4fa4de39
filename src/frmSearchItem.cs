using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmSearchItem : Form
    {
        public frmSearchItem()
        {
        }
    }
}
