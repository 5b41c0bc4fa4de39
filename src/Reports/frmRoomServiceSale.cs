using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmRoomServiceSale : Form
    {
        public frmRoomServiceSale()
        {
        }
    }
}
