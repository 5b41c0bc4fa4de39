using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmuserRole : Form
    {
        public frmuserRole()
        {
        }
    }
}
