namespace Restaurant.Reports
{
    /// <summary>Guest Loyalty Ledger: each guest's bills not cancelled over the range (POS_BILL_TRN.GUEST is the POS_Guest ID the KOT took).</summary>
    public partial class frmLoyaltyLedger : ReportForm
    {
        public frmLoyaltyLedger()
        {
            InitializeComponent();
        }

        protected internal override void Report() =>
            ShowRows(new RERP_LOYALTY_LEDGER(), "select g.GuestName,g.Phone,b.DT,p.POS_DESC as POS,b.BILL_NO,b.TOTAL" + Bills + " inner join POS_Guest g on g.ID=b.GUEST where b.STS<>'C' and " + Where("b") + " order by g.GuestName,g.Phone,b.DT,b.BILL_NO", "GUEST LOYALTY LEDGER");
    }
}
