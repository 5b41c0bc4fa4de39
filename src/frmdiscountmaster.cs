using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmdiscountmaster : Form
    {
        public frmdiscountmaster()
        {
        }
    }
}
