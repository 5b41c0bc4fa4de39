using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>A message under a caption, closed with OK.</summary>
    public partial class frmDialogResultOk : Form
    {
        public frmDialogResultOk()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
