/*
 * Takes the user from outlet to table to KOT. Choosing an outlet lists the tables that have
 * unbilled KOTs of status sts on the business date. A table button lists that table's KOT numbers,
 * and a KOT button loads the KOT's lines into the grid. Each grid row keeps its loaded quantity as
 * OldQty, so an edit can be undone and SaveModify can find the changed rows. All three queries
 * filter on sts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// KOT modify: the quantities of an open KOT's lines changed, a line removed by quantity 0.
    /// The KOT and its lines as they were go first to POS_ORDER_TRN_MOD/POS_ITEM_TRN_MOD under the
    /// KOT's next change number, as the ORDMOD report reads them. frmNCKotModify is this form on
    /// unbilled NC KOTs (status 'Q').
    /// </summary>
    public partial class frmKotModify : Form
    {
        /// <summary>
        /// Every query filters on this status. frmNCKotModify sets it to "Q" in its constructor,
        /// which is before Load runs the first query.
        /// </summary>
        protected string sts = "O";

        public frmKotModify()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        private void frmKotModify_Load(object sender, EventArgs e)
        {
            BillTrn.BindPOS(cbopos);
            if (global.objmain.Get_strPosCode() != "") cbopos.SelectedValue = Convert.ToInt32(global.objmain.Get_strPosCode());
            // Called directly so the table panel fills for the outlet chosen above, even when the
            // selection raised no event.
            cbopos_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>Tables of the outlet with KOTs of this form's status on the business date.</summary>
        private void cbopos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the table, KOT and lines of the previous outlet, so SaveModify, which returns
            // on an empty KOT number, can't save against it.
            lblTable.Text = lblOrderNumber.Text = "";
            grd.Rows.Clear();
            pnlOrder.Controls.Clear();
            frmKotGenRest.FillButtons(pnlTable, BillTrn.Fill("select distinct Tbl from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and STS=@p2 and (Bill_No is null or Bill_No='') order by Tbl",
                Convert.ToString(cbopos.SelectedValue), global.objmain.Get_SYSDATE().Date, sts), (s, a) => ShowTable(((Button)s).Text));
        }

        internal void ShowTable(string tbl)
        {
            lblTable.Text = tbl;
            lblOrderNumber.Text = "";
            grd.Rows.Clear();
            frmKotGenRest.FillButtons(pnlOrder, BillTrn.Fill("select distinct ORDER_NO from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and STS=@p2 and Tbl=@p3 and (Bill_No is null or Bill_No='') order by ORDER_NO",
                Convert.ToString(cbopos.SelectedValue), global.objmain.Get_SYSDATE().Date, sts, tbl), (s, a) => ShowOrder(((Button)s).Text));
        }

        internal void ShowOrder(string ord)
        {
            lblOrderNumber.Text = ord;
            grd.Rows.Clear();
            foreach (DataRow dr in BillTrn.Fill("select a.S_NO,a.ITEMID,isnull(d.Item_Desc,b.Item_Desc),a.ITEM_RATE,a.ITEM_QTY from POS_ITEM_TRN a inner join POS_ITEM_MST b on a.ITEMID=b.ID left outer join POS_Item_Deviation d on d.POSID=a.POSID and d.DT=a.DT and d.Order_No=a.ORDER_NO and d.S_No=a.S_NO where a.POSID=@p0 and a.DT=@p1 and a.ORDER_NO=@p2 order by a.S_NO",
                Convert.ToString(cbopos.SelectedValue), global.objmain.Get_SYSDATE().Date, ord).Rows)
                grd.Rows.Add(dr[0], dr[1], dr[2], Convert.ToDouble(dr[3]).ToString("0.00"), dr[4], (Convert.ToDouble(dr[3]) * Convert.ToDouble(dr[4])).ToString("0.00"), dr[4]);
        }

        private void grd_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow r = grd.Rows[e.RowIndex];
            double qty;
            // Text that isn't a number, or a negative one, goes back to the loaded quantity. With
            // OldQty 3, typing "x" restores 3.
            if (!double.TryParse(Convert.ToString(r.Cells["Qty"].Value), out qty) || qty < 0) r.Cells["Qty"].Value = qty = Convert.ToDouble(r.Cells["OldQty"].Value);
            r.Cells["Amount"].Value = (qty * Convert.ToDouble(r.Cells["Rate"].Value)).ToString("0.00");
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (grd.CurrentRow == null) return;
            grd.CurrentRow.Cells["Qty"].Value = 0;
            // Reuses the edit handler to recompute Amount. Only the row index is read, so column 0
            // is a placeholder.
            grd_CellEndEdit(this, new DataGridViewCellEventArgs(0, grd.CurrentRow.Index));
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            txtReason.Text = frmKotGenRest.Keyboard();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveModify();
        }

        /// <summary>
        /// Keeps the KOT as it was, then changes the changed quantities and deletes the lines
        /// brought to 0; a KOT left without lines is cancelled (STS 'C'). Needs a reason.
        /// </summary>
        internal void SaveModify()
        {
            var changed = grd.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToDouble(r.Cells["Qty"].Value) != Convert.ToDouble(r.Cells["OldQty"].Value)).ToList();
            if (lblOrderNumber.Text == "" || changed.Count == 0) return;
            // If no reason was typed, the keyboard asks for one. If it is still blank, nothing is
            // written.
            if (txtReason.Text.Trim() == "") txtReason.Text = frmKotGenRest.Keyboard();
            if (txtReason.Text.Trim() == "") return;
            const string w = " where POSID=@p0 and DT=@p1 and ORDER_NO=@p2";
            object pos = Convert.ToString(cbopos.SelectedValue), dt = global.objmain.Get_SYSDATE().Date, ord = lblOrderNumber.Text;
            // The next change number for this KOT: 1 when no copy exists, 3 after two earlier
            // changes.
            int sno = Convert.ToInt32(BillTrn.Fill("select isnull(max(SNO),0)+1 from POS_ORDER_TRN_MOD" + w, pos, dt, ord).Rows[0][0]);
            // The copies must come before the updates below, or they would hold the new
            // quantities. Each copy gets the change number as its last column.
            BillTrn.Exec("insert into POS_ORDER_TRN_MOD select *,@p3 from POS_ORDER_TRN" + w, pos, dt, ord, sno);
            BillTrn.Exec("update POS_ORDER_TRN_MOD set Remark=@p4,AUID=@p5,DV_Time=@p6" + w + " and SNO=@p3", pos, dt, ord, sno, txtReason.Text, global.objmain.GetUID(), DateTime.Now);
            BillTrn.Exec("insert into POS_ITEM_TRN_MOD select *,null,@p3 from POS_ITEM_TRN" + w, pos, dt, ord, sno);
            // Here @p3 is the line's SNo. A quantity of 0 deletes the line. Otherwise the amount
            // is rebuilt from the stored rate: qty 3 to 2 at rate 50 gives 100.
            foreach (DataGridViewRow r in changed)
                BillTrn.Exec(Convert.ToDouble(r.Cells["Qty"].Value) == 0 ? "delete from POS_ITEM_TRN" + w + " and S_NO=@p3"
                    : "update POS_ITEM_TRN set ITEM_QTY=@p4,ITEM_AMT=@p4*ITEM_RATE" + w + " and S_NO=@p3", pos, dt, ord, r.Cells["SNo"].Value, Convert.ToDouble(r.Cells["Qty"].Value));
            // A KOT with lines left keeps its status.
            BillTrn.Exec("update POS_ORDER_TRN set STS='C'" + w + " and not exists(select * from POS_ITEM_TRN" + w + ")", pos, dt, ord);
            txtReason.Text = "";
            // Reloads the table's KOTs. A KOT cancelled above no longer has status sts, so it
            // drops off the list.
            ShowTable(lblTable.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
