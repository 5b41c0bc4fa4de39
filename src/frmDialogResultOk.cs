using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmDialogResultOk : Form
    {
        public frmDialogResultOk()
        {
        }

        public Label lblcaption = new Label(), lblmsg = new Label();
    }
}
