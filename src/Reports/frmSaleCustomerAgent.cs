namespace Restaurant.Reports
{
    /// <summary>Sale with Customer: the range's paying bills (neither cancelled nor NC), each with its customer (the POS_Guest of the bill's GUEST) where it has one.</summary>
    public partial class frmSaleCustomerAgent : ReportForm
    {
        public frmSaleCustomerAgent()
        {
            InitializeComponent();
        }

        protected internal override void Report() =>
            ShowRows(new RERP_SALE_CUSTOMER_AGENT(), "select b.DT,p.POS_DESC as POS,b.BILL_NO,g.GuestName,g.Phone,b.TOTAL" + Bills + " left outer join POS_Guest g on g.ID=b.GUEST where " + Sale + " and " + Where("b") + " order by b.DT,b.BILL_NO", "SALE WITH CUSTOMER");
    }
}
