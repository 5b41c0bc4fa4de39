using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmDialogResultYesNo : Form
    {
        public frmDialogResultYesNo()
        {
        }

        public Label lblcaption = new Label(), lblmsg = new Label();
    }
}
