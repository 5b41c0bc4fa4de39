using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmbillmodification : Form
    {
        public frmbillmodification()
        {
        }

        public DateTimePicker dateTimePicker1 = new DateTimePicker();
    }
}
