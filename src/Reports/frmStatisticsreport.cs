namespace Restaurant.Reports
{
    /// <summary>Item Statistics: per item of the range's billed KOTs (paying sale), the KOTs it was on, its quantity and amount, most sold first.</summary>
    public partial class frmStatisticsreport : ReportForm
    {
        public frmStatisticsreport()
        {
            InitializeComponent();
        }

        protected internal override void Report() =>
            ShowRows(new RERP_ITEM_STATISTICS(), "select c.Item_Desc as ItemName,count(distinct a.ORDER_NO) as KOTs,sum(a.ITEM_QTY) as Qty,sum(" + Amount + ") as Amount" + Lines + " where b.STS='B' and " + Where("a") + " group by a.ITEMID,c.Item_Desc order by sum(a.ITEM_QTY) desc,c.Item_Desc", "ITEM STATISTICS");
    }
}
