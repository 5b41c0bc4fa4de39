using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmTransferItemKOT : Form
    {
        public frmTransferItemKOT()
        {
        }

        public string strPOSCode = "";
    }
}
