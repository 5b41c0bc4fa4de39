using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmmiscTools : Form
    {
        public frmmiscTools()
        {
        }
    }
}
