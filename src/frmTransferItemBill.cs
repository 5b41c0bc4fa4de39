/*
 * Lets a user pick an outlet and two of its bills in status 'B' on the business date, tick lines
 * of the first bill in a grid, and move them onto the second. Choosing an outlet fills both bill
 * lists, and any change to the From text reloads its lines with a Move check column. A transfer
 * renumbers each ticked line onto the target KOT, recalculates both bills, writes a log entry and
 * reloads the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Moves the ticked lines of one of the day's pending bills to another, then recomputes both bills.</summary>
    public partial class frmTransferItemBill : Form
    {
        public frmTransferItemBill()
        {
            InitializeComponent();
            BillTrn.Look(this);
            BillTrn.BindPOS(cboPOS);
        }

        /// <summary>
        /// Both are read on each use, so every query sees the current outlet and the business date
        /// without its time.
        /// </summary>
        string POS => Convert.ToString(cboPOS.SelectedValue);
        DateTime DT => global.objmain.Get_SYSDATE().Date;

        private void fillBills(object sender, EventArgs e)
        {
            // Both lists get the same bills; the To list is editable, so a bill number can also be
            // typed.
            string[] bills = BillTrn.Fill("select BILL_NO from POS_BILL_TRN where POSID=@p0 and DT=@p1 and STS='B' order by BILL_NO", POS, DT).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
            cboFromBill.Items.Clear();
            cboFromBill.Items.AddRange(bills);
            cboToBill.Items.Clear();
            cboToBill.Items.AddRange(bills);
        }

        internal void cboFromBill_TextChanged(object sender, EventArgs e)
        {
            DataTable lines = BillTrn.Fill(BillTrn.Lines("", "Bill_No=@p2"), POS, DT, cboFromBill.Text);
            // The Move column goes first and is set false on each row, so the bool cast in the
            // transfer never meets DBNull; every other column is read-only, so only the tick can
            // change.
            lines.Columns.Add("Move", typeof(bool)).SetOrdinal(0);
            foreach (DataRow dr in lines.Rows) dr["Move"] = false;
            foreach (DataColumn c in lines.Columns) c.ReadOnly = c.ColumnName != "Move";
            grd.DataSource = lines;
        }

        /// <summary>Each ticked line goes to the first KOT of the other bill under its next serial, with its open-item name and variants.</summary>
        internal void btnTransfer_Click(object sender, EventArgs e)
        {
            DataTable lines = grd.DataSource as DataTable;
            if (lines == null || cboToBill.Text == "" || cboToBill.Text == cboFromBill.Text) return;
            // min(ORDER_NO) is null when the target bill has no KOT, and the transfer then does
            // nothing.
            object order = BillTrn.Fill("select min(ORDER_NO) from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and Bill_No=@p2", POS, DT, cboToBill.Text).Rows[0][0];
            if (order == DBNull.Value) return;
            foreach (DataRow dr in lines.Rows.Cast<DataRow>().Where(r => (bool)r["Move"]))
            {
                // Read inside the loop so each moved line takes the next free serial: with S_NO 1
                // to 4 on that KOT, the first line becomes 5 and the next 6.
                object sno = BillTrn.Fill("select isnull(max(S_NO),0)+1 from POS_ITEM_TRN where POSID=@p0 and DT=@p1 and ORDER_NO=@p2", POS, DT, order).Rows[0][0];
                // The item row and its deviation and variant rows get the same new key, so they
                // stay linked.
                foreach (string t in new[] { "POS_ITEM_TRN", "POS_Item_Deviation", "POS_Variant_Trn" })
                    BillTrn.Exec("update " + t + " set ORDER_NO=@p0,S_NO=@p1 where POSID=@p2 and DT=@p3 and ORDER_NO=@p4 and S_NO=@p5", order, sno, POS, DT, dr["ORDER_NO"], dr["S_NO"]);
            }
            // Recalculated only after every ticked line has moved, the source bill first.
            BillTrn.Recalculate(POS, DT, cboFromBill.Text);
            BillTrn.Recalculate(POS, DT, cboToBill.Text);
            global.InsertTransactionLog("UPD", "BILL ITEM TRANSFER", cboToBill.Text, cboFromBill.Text, "S", "T");
            cboFromBill_TextChanged(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
