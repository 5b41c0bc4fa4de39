using System;

namespace Restaurant.Reports
{
    /// <summary>Item Usage: the bills not cancelled that the picked item (or any, left blank) was billed in over the range, with its KOT, quantity and amount.</summary>
    public partial class frmitemwherebilled : ReportForm
    {
        public frmitemwherebilled()
        {
            InitializeComponent();
        }

        private void frmitemwherebilled_Load(object sender, EventArgs e)
        {
            cboitem.DisplayMember = "Item_Desc";
            cboitem.ValueMember = "ID";
            cboitem.DataSource = BillTrn.Fill("select ID,Item_Desc from POS_ITEM_MST order by Item_Desc");
            cboitem.Text = "";
        }

        protected internal override void Report() =>
            ShowRows(new RERP_ITEM_WHERE_BILLED(), "select a.DT,p.POS_DESC as POS,d.BILL_NO,a.ORDER_NO,c.Item_Desc as ItemName,a.ITEM_QTY as Qty,a.ITEM_RATE as Rate," + Amount + " as Amount" + Lines
                + " inner join POS_BILL_TRN_DATA d on d.POSID=b.POSID and d.DT=b.DT and d.BILL_NO=b.Bill_No and d.STS<>'C' where " + Where("a") + (cboitem.Text == "" ? "" : " and a.ITEMID=@p3") + " order by a.DT,d.BILL_NO",
                "ITEM USAGE " + cboitem.Text, Convert.ToString(cboitem.SelectedValue));
    }
}
