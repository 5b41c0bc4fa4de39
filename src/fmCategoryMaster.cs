using System.Windows.Forms;

namespace Restaurant
{
    public partial class fmCategoryMaster : Form
    {
        public fmCategoryMaster()
        {
        }
    }
}
