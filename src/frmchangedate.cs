/*
 * Shows the current business date and the next one, then opens frmWelcome in NEXTDATE mode.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Day end: moves the business date on to the next day through frmWelcome's NextDate.</summary>
    public partial class frmchangedate : Form
    {
        public frmchangedate()
        {
            InitializeComponent();
            BillTrn.Look(this);
            lblcurrdate.Text = global.objmain.Get_SYSDATE().ToString("dd/MMM/yyyy");
            lblnewdate.Text = global.objmain.Get_SYSDATE().AddDays(1).ToString("dd/MMM/yyyy");
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            frmWelcome frm = new frmWelcome();
            frm.operation = "NEXTDATE";
            frm.ShowDialog();
            // Closes whatever the dialog's outcome, so the shown dates are never refreshed.
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
