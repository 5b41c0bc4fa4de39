using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmcatwiseActiveInactiveCategoryWise : Form
    {
        public frmcatwiseActiveInactiveCategoryWise()
        {
        }
    }
}
