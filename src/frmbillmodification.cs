/*
 * Lists the bills of the chosen outlet, date and status, and shows the picked bill's lines in a
 * grid where only ITEM_QTY can be edited. Changing the outlet or date refills the bill list, and
 * changing the bill text reloads the grid and total. The grid's DataTable is the shared state: its
 * pending changes decide what Save writes. Save must follow a bill load, because it reads the bill
 * number and date from the controls again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Bill modification: changes the quantities of a bill's lines (0 removes a line), keeping the
    /// bill, its KOTs and lines as they were in POS_BILL_TRN_MOD/POS_ORDER_TRN_MOD/POS_ITEM_TRN_MOD
    /// under the next change number, then recomputes the bill. Lists bills of status sts.
    /// </summary>
    public partial class frmbillmodification : Form
    {
        /// <summary>
        /// Status that the bill list is filtered on; the parameterless constructor passes "B", and
        /// derived forms can pass another.
        /// </summary>
        readonly string sts;

        public frmbillmodification() : this("B")
        {
        }

        protected frmbillmodification(string sts)
        {
            this.sts = sts;
            InitializeComponent();
            BillTrn.Look(this);
            // ValueChanged is already wired, so setting the date here can run fillBills before the
            // outlet list is bound.
            dateTimePicker1.Value = global.objmain.Get_SYSDATE();
            BillTrn.BindPOS(cboPOS);
        }

        /// <summary>
        /// Convert.ToString turns a missing selection into "", so queries then match no outlet
        /// instead of throwing.
        /// </summary>
        string POS => Convert.ToString(cboPOS.SelectedValue);

        private void fillBills(object sender, EventArgs e)
        {
            cboBillNo.Items.Clear();
            // Only the date part is compared, so the picker's time of day never hides bills.
            cboBillNo.Items.AddRange(BillTrn.Fill("select BILL_NO from POS_BILL_TRN_DATA where POSID=@p0 and DT=@p1 and STS=@p2 order by BILL_NO", POS, dateTimePicker1.Value.Date, sts)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        internal void cboBillNo_TextChanged(object sender, EventArgs e)
        {
            DataTable lines = BillTrn.Fill(BillTrn.Lines(BillTrn.Tbl(dateTimePicker1.Value), "Bill_No=@p2"), POS, dateTimePicker1.Value.Date, cboBillNo.Text);
            // Locking every other column means only quantity edits can show up in GetChanges at
            // save.
            foreach (DataColumn c in lines.Columns) c.ReadOnly = c.ColumnName != "ITEM_QTY";
            grd.DataSource = lines;
            // FirstOrDefault yields null when the bill is not found, which leaves the label empty.
            lblTotal.Text = Convert.ToString(BillTrn.Fill("select TOTAL from POS_BILL_TRN_DATA where POSID=@p0 and DT=@p1 and BILL_NO=@p2", POS, dateTimePicker1.Value.Date, cboBillNo.Text).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault());
        }

        internal void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being typed into, so its last quantity is included in GetChanges.
            grd.EndEdit();
            (grd.CurrentRow?.DataBoundItem as DataRowView)?.EndEdit();
            DataTable lines = grd.DataSource as DataTable;
            // No loaded table or no edits: nothing is sent or written.
            if (lines == null || lines.GetChanges() == null) return;
            DateTime dt = dateTimePicker1.Value.Date;
            string h = BillTrn.Tbl(dt), bill = cboBillNo.Text, of = " where POSID=@p0 and DT=@p1 and Bill_No=@p2";
            // Nothing is written unless Otp returns true; the message's new total is computed from
            // a copy of the edited lines.
            if (!BillTrn.Otp(POS, dt, bill, (ph, br, amt, u, otp) => global.sendWhatsappBillModify(ph, br, bill, amt, BillTrn.Compute(lines.Copy()).Total.ToString("0.00"), u, txtReason.Text, otp))) return;
            // Next change number for this bill: no earlier change gives 1, two earlier changes
            // give 3.
            object sno = BillTrn.Fill("select isnull(max(SNO),0)+1 from POS_BILL_TRN_MOD" + of, POS, dt, bill).Rows[0][0];
            // The reason is written before the snapshot, so the saved copy carries it.
            BillTrn.Exec("update POS_BILL_TRN" + h + " set Remark=@p3,AUID=@p4,DV_Time=@p5" + of, POS, dt, bill, txtReason.Text, global.objmain.GetUID(), DateTime.Now);
            BillTrn.Exec("insert into POS_BILL_TRN_MOD select *,@p3 from POS_BILL_TRN" + h + of, POS, dt, bill, sno);
            BillTrn.Exec("insert into POS_ORDER_TRN_MOD select *,@p3 from POS_ORDER_TRN" + h + of, POS, dt, bill, sno);
            // Item rows are linked to the bill only through ORDER_NO, so the bill number is added
            // alongside the change number.
            BillTrn.Exec("insert into POS_ITEM_TRN_MOD select *,@p2,@p3 from POS_ITEM_TRN" + h + " where POSID=@p0 and DT=@p1 and ORDER_NO in (select ORDER_NO from POS_ORDER_TRN" + h + of + ")", POS, dt, bill, sno);
            // A quantity above 0 updates the line; 0 or less deletes it.
            foreach (DataRow dr in lines.GetChanges().Rows)
                BillTrn.Exec(Convert.ToDouble(dr["ITEM_QTY"]) > 0 ? "update POS_ITEM_TRN" + h + " set ITEM_QTY=@p4 where POSID=@p0 and DT=@p1 and ORDER_NO=@p2 and S_NO=@p3"
                    : "delete from POS_ITEM_TRN" + h + " where POSID=@p0 and DT=@p1 and ORDER_NO=@p2 and S_NO=@p3", POS, dt, dr["ORDER_NO"], dr["S_NO"], dr["ITEM_QTY"]);
            BillTrn.Recalculate(POS, dt, bill);
            global.InsertTransactionLog("UPD", "BILL MODIFY", txtReason.Text, bill, "S", "T");
            // Reloading drops the table's pending changes and shows the recomputed total.
            cboBillNo_TextChanged(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
