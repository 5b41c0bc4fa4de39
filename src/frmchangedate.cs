using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmchangedate : Form
    {
        public frmchangedate()
        {
        }
    }
}
