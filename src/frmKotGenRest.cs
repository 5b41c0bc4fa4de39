using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmKotGenRest : Form
    {
        public frmKotGenRest()
        {
        }

        public ComboBox cbotable = new ComboBox();
    }
}
