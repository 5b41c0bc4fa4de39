/*
 * Asks a yes/no question and hands the answer back through the shared flag global.bolmsgyesno, not
 * through DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>A Yes/No question under a caption; the answer is left in global.bolmsgyesno.</summary>
    public partial class frmDialogResultYesNo : Form
    {
        public frmDialogResultYesNo()
        {
            InitializeComponent();
            BillTrn.Look(this);
            // The flag is reset on each construction, so an answer left from an earlier dialog
            // cannot leak in, and anything but Yes reads as No.
            global.bolmsgyesno = false;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            global.bolmsgyesno = true;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            global.bolmsgyesno = false;
            Close();
        }
    }
}
