/*
 * Replaces one outlet's item rates with a copy of another outlet's rates and tax structures, then
 * shows how many rows were copied.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Copies one outlet's item rates (POS_ITEM_RATE, with their tax structures) over another's.</summary>
    public partial class frmCopyRatetoAnotherPOS : Form
    {
        public frmCopyRatetoAnotherPOS()
        {
            InitializeComponent();
            BillTrn.Look(this);
            BillTrn.BindPOS(cboFrom);
            BillTrn.BindPOS(cboTo);
        }

        /// <summary>The To outlet's rates become the From outlet's; returns what was done.</summary>
        internal string CopyRates()
        {
            string from = Convert.ToString(cboFrom.SelectedValue), to = Convert.ToString(cboTo.SelectedValue);
            // Copying an outlet onto itself would delete its rates before the insert could read
            // them, so two different outlets are required.
            if (from == "" || from == to) return "Select two different outlets";
            int n = 0;
            // The delete and the insert share trn, and the delete must run first, or To would hold
            // both old and new rows for an item. n keeps the insert's count: 40 rows at From give
            // "40 Rate(s) Copied".
            frmMasterEditor.InTransaction(trn =>
            {
                frmMasterEditor.Exec(trn, "delete from POS_ITEM_RATE where POSID=@p0", to);
                n = frmMasterEditor.Exec(trn, "insert into POS_ITEM_RATE(POSID,ITEMID,Rate,TAXID) select @p0,ITEMID,Rate,TAXID from POS_ITEM_RATE where POSID=@p1", to, from);
            });
            return n + " Rate(s) Copied";
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            lblMsg.Text = CopyRates();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
