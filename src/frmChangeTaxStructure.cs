using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmChangeTaxStructure : Form
    {
        public frmChangeTaxStructure()
        {
        }
    }
}
