namespace Restaurant.Reports
{
    /// <summary>Table Wise KOT: the range's KOTs not cancelled per table, each line (Detail) or each table's KOTs, quantity and amount (Summary).</summary>
    public partial class frmtableWiseKOTreportcs : ReportForm
    {
        public frmtableWiseKOTreportcs()
        {
            InitializeComponent();
        }

        protected internal override void Report()
        {
            if (optDetail.Checked)
                ShowRows(new RERP_TABLE_WISE_KOT(), "select p.POS_DESC as POS,b.Tbl,a.DT,a.ORDER_NO,b.Stw,c.Item_Desc as ItemName,a.ITEM_QTY as Qty," + Amount + " as Amount" + Lines + " where " + Where("a") + " order by p.POS_DESC,b.Tbl,a.DT,a.ORDER_NO,a.S_NO", "TABLE WISE KOT REPORT");
            else
                ShowRows(new RERP_TABLE_WISE_KOT_SUMMARY(), "select p.POS_DESC as POS,b.Tbl,count(distinct a.ORDER_NO) as KOTs,sum(a.ITEM_QTY) as Qty,sum(" + Amount + ") as Amount" + Lines + " where " + Where("a") + " group by p.POS_DESC,b.Tbl order by p.POS_DESC,b.Tbl", "TABLE WISE KOT SUMMARY");
        }
    }
}
