/*
 * Shows a small tools dialog: Bill Date Change opens frmChangeBillDate modally, and Close, which
 * is also the form's Cancel button, shuts it.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>The back office's administrator tools.</summary>
    public partial class frmmiscTools : Form
    {
        public frmmiscTools()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        private void btnbilldatechange_Click(object sender, EventArgs e)
        {
            frmChangeBillDate frm = new frmChangeBillDate();
            frm.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
