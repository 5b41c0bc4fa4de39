/*
 * Shows the business date's bills of the chosen outlet from the live POS_BILL_TRN table and,
 * beside them, the lines of the current bill; changing the outlet reloads the bills and then the
 * lines.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Sale View: the business date's bills of an outlet, and the lines of the bill picked.</summary>
    public partial class frmSaleView : Form
    {
        public frmSaleView()
        {
            InitializeComponent();
            BillTrn.Look(this);
            BillTrn.BindPOS(cboPOS);
        }

        internal void cboPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads only the live table (no _HIS suffix), filtered by outlet and the system date,
            // so bills of earlier days never appear here.
            grdBill.DataSource = BillTrn.Fill("select BILL_NO as [Bill No],Tbl as [Table],Stw as Steward,TOTAL as Amount,STS as Status from POS_BILL_TRN where POSID=@p0 and DT=@p1 order by BILL_NO",
                Convert.ToString(cboPOS.SelectedValue), global.objmain.Get_SYSDATE().Date);
            // Reloads the lines for the new outlet directly after rebinding the bills.
            grdBill_SelectionChanged(sender, e);
        }

        internal void grdBill_SelectionChanged(object sender, EventArgs e)
        {
            // Cell 0 is the Bill No column aliased in the bill query; the values must stay in the
            // order @p0 outlet, @p1 date, @p2 bill number that BillTrn.Lines expects.
            DataTable lines = BillTrn.Fill(BillTrn.Lines("", "Bill_No=@p2"), Convert.ToString(cboPOS.SelectedValue), global.objmain.Get_SYSDATE().Date, Convert.ToString(grdBill.CurrentRow?.Cells[0].Value));
            // Computed column: a line of 2 at 150 shows 300, before discount and tax; grdLine's
            // colAmount binds to it by the name Amount.
            lines.Columns.Add("Amount", typeof(double), "ITEM_QTY*ITEM_RATE");
            grdLine.DataSource = lines;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
