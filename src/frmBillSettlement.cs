using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmBillSettlement : Form
    {
        public frmBillSettlement()
        {
            tabControl1.TabPages.AddRange(new[] { new TabPage("Settlement"), new TabPage("Cancellation"), new TabPage("Undo"), new TabPage("Undo Settlement") });
        }

        public TabControl tabControl1 = new TabControl();
        public DateTimePicker dtpSettDate = new DateTimePicker(), dtpCancelDate = new DateTimePicker(), dtpundo = new DateTimePicker(), dtpundosettlement = new DateTimePicker();
        public ComboBox cboSettPOS = new ComboBox(), cboSettBillNo = new ComboBox();
    }
}
