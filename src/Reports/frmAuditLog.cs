using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmAuditLog : Form
    {
        public frmAuditLog()
        {
        }
    }
}
