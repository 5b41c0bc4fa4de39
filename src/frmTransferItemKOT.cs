/*
 * Moves the ticked lines of one table's open KOTs to another table on the business date. Load
 * shows the outlet name and lists the tables with an open order; choosing the source table fills
 * the grid with its lines; Transfer re-keys each ticked line, drops emptied orders and rebuilds
 * the lists. Both lists hold only tables with an open order that day, so the target table must
 * already have one.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Transfer items from a KOT: the ticked lines of one table's open KOTs move to the latest open
    /// KOT of another table of the outlet strPOSCode, with their open-item names and variants.
    /// </summary>
    public partial class frmTransferItemKOT : Form
    {
        public string strPOSCode = "";

        public frmTransferItemKOT()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        private void frmTransferItemKOT_Load(object sender, EventArgs e)
        {
            // FirstOrDefault()?[0] yields null when no outlet matches, and Convert.ToString turns
            // that into an empty label.
            lblOutlet.Text = Convert.ToString(BillTrn.Fill("select POS_DESC from POS_POS_MST where ID=@p0", strPOSCode).Rows.Cast<DataRow>().FirstOrDefault()?[0]);
            FillTables();
        }

        void FillTables()
        {
            cboFromTable.Items.Clear();
            cboToTable.Items.Clear();
            grd.Rows.Clear();
            foreach (DataRow dr in BillTrn.Fill("select distinct Tbl from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and STS='O' order by Tbl", strPOSCode, global.objmain.Get_SYSDATE().Date).Rows)
            {
                cboFromTable.Items.Add(dr[0].ToString());
                cboToTable.Items.Add(dr[0].ToString());
            }
        }

        private void cboFromTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            grd.Rows.Clear();
            // The grid is rebuilt on each selection, with every Move box unticked.
            foreach (DataRow dr in BillTrn.Fill("select a.ORDER_NO,a.S_NO,b.Item_Desc,a.ITEM_QTY from POS_ITEM_TRN a,POS_ITEM_MST b where a.ITEMID=b.ID and a.POSID=@p0 and a.DT=@p1 and a.ORDER_NO in(select ORDER_NO from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and Tbl=@p2 and STS='O') order by a.ORDER_NO,a.S_NO",
                strPOSCode, global.objmain.Get_SYSDATE().Date, cboFromTable.Text).Rows)
                grd.Rows.Add(false, dr[0], dr[1], dr[2], dr[3]);
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            Transfer();
        }

        /// <summary>
        /// Each ticked line takes the next serial of the target KOT; a KOT left without lines is
        /// deleted, so the table is free again.
        /// </summary>
        internal void Transfer()
        {
            // Commits a checkbox still being edited, so its tick is counted.
            grd.EndEdit();
            var rows = grd.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Sel"].Value)).ToList();
            DateTime dt = global.objmain.Get_SYSDATE().Date;
            // A same-table choice gives "", and so does a target with no open order, because max
            // returns DBNull and Convert.ToString maps it to "".
            string ord = cboToTable.Text == cboFromTable.Text ? "" : Convert.ToString(BillTrn.Fill("select max(ORDER_NO) from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and Tbl=@p2 and STS='O'", strPOSCode, dt, cboToTable.Text).Rows[0][0]);
            if (rows.Count == 0 || ord == "")
            {
                MessageBox.Show("Select the Items and another Table", "Transfer Item");
                return;
            }
            foreach (DataGridViewRow r in rows)
            {
                // The serial is read again for each line. If the target's highest S_NO is 3, two
                // ticked lines get 4 and then 5.
                object sn = BillTrn.Fill("select isnull(max(S_NO),0)+1 from POS_ITEM_TRN where POSID=@p0 and DT=@p1 and ORDER_NO=@p2", strPOSCode, dt, ord).Rows[0][0];
                // The line's rows in all three tables share the same order and serial keys, so
                // they move together.
                foreach (string t in new[] { "POS_ITEM_TRN", "POS_Item_Deviation", "POS_Variant_Trn" })
                    BillTrn.Exec("update " + t + " set ORDER_NO=@p4,S_NO=@p5 where POSID=@p0 and DT=@p1 and ORDER_NO=@p2 and S_NO=@p3", strPOSCode, dt, r.Cells["OrderNo"].Value, r.Cells["SNo"].Value, ord, sn);
            }
            // Deletes the source table's open orders that have no items left.
            BillTrn.Exec("delete from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and Tbl=@p2 and STS='O' and ORDER_NO not in(select ORDER_NO from POS_ITEM_TRN where POSID=@p0 and DT=@p1)", strPOSCode, dt, cboFromTable.Text);
            FillTables();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
