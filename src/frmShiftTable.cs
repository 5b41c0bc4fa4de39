/*
 * Moves every open KOT of one table to another table of the same outlet on the business date. Load
 * binds the outlets, picks the current outlet when one is set, and fills both table lists;
 * changing the outlet refills them. ShiftTable writes the transfer rows before the update, because
 * the update changes the Tbl that the row query selects by.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Table transfer: a table's open KOTs move to another table of the outlet, one
    /// POS_TBL_TRANSFER row per KOT (REF_NO the KOT number) as the TBLTR report reads them.
    /// </summary>
    public partial class frmShiftTable : Form
    {
        public frmShiftTable()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        private void frmShiftTable_Load(object sender, EventArgs e)
        {
            BillTrn.BindPOS(cbopos);
            // The stored code is converted to int to match the bound values; an empty code leaves
            // whatever BindPOS selected.
            if (global.objmain.Get_strPosCode() != "") cbopos.SelectedValue = Convert.ToInt32(global.objmain.Get_strPosCode());
            // Called directly so the lists are filled even when the line above did not change the
            // selection.
            cbopos_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>From: the outlet's tables with open KOTs; to: any of its tables, or one typed (a room).</summary>
        private void cbopos_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboFromTable.Items.Clear();
            cboToTable.Items.Clear();
            // The To list accepts free text, so a typed value is cleared along with its items.
            cboToTable.Text = "";
            foreach (DataRow dr in BillTrn.Fill("select distinct Tbl from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and STS='O' order by Tbl", Convert.ToString(cbopos.SelectedValue), global.objmain.Get_SYSDATE().Date).Rows)
                cboFromTable.Items.Add(dr[0].ToString());
            foreach (DataRow dr in BillTrn.Fill("select Table_No from POS_Table_MST where POSID=@p0 and status='A' order by Ttop,Table_No", Convert.ToString(cbopos.SelectedValue)).Rows)
                cboToTable.Items.Add(dr[0].ToString());
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            ShiftTable();
        }

        internal void ShiftTable()
        {
            // The To table is trimmed, so spaces alone count as empty; a typed table need not
            // exist in POS_Table_MST.
            string pos = Convert.ToString(cbopos.SelectedValue), from = cboFromTable.Text, to = cboToTable.Text.Trim();
            DateTime dt = global.objmain.Get_SYSDATE().Date;
            if (from == "" || to == "" || from == to)
            {
                MessageBox.Show("Select the From and To Table", "Table Transfer");
                return;
            }
            // From_POS and TO_POS both get @p0, since a transfer stays within one outlet; Time is
            // the clock time while DT is the business date.
            foreach (DataRow dr in BillTrn.Fill("select ORDER_NO from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and Tbl=@p2 and STS='O'", pos, dt, from).Rows)
                BillTrn.Exec("insert into POS_TBL_TRANSFER(From_POS,TO_POS,from_Tbl,to_Tbl,REF_NO,DT,Time,UID) values(@p0,@p0,@p2,@p3,@p4,@p1,@p5,@p6)", pos, dt, from, to, dr[0], DateTime.Now, global.objmain.GetUID());
            // Orders whose Room is greater than the empty string take the new table number as
            // their Room too; the others keep theirs.
            BillTrn.Exec("update POS_ORDER_TRN set Tbl=@p3,Room=case when Room>'' then @p3 else Room end where POSID=@p0 and DT=@p1 and Tbl=@p2 and STS='O'", pos, dt, from, to);
            // Refilling drops the From table, which now has no open orders, from its list.
            cbopos_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
