using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmselectNCType : Form
    {
        public frmselectNCType()
        {
        }
    }
}
