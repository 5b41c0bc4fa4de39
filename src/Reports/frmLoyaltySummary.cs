namespace Restaurant.Reports
{
    /// <summary>Guest Loyalty Summary: per guest, the bills not cancelled over the range, their total and the last visit.</summary>
    public partial class frmLoyaltySummary : ReportForm
    {
        public frmLoyaltySummary()
        {
            InitializeComponent();
        }

        protected internal override void Report() =>
            ShowRows(new RERP_LOYALTY_SUMMARY(), "select g.GuestName,g.Phone,count(*) as Bills,sum(b.TOTAL) as TOTAL,max(b.DT) as LastVisit" + Bills + " inner join POS_Guest g on g.ID=b.GUEST where b.STS<>'C' and " + Where("b") + " group by g.ID,g.GuestName,g.Phone order by g.GuestName", "GUEST LOYALTY SUMMARY");
    }
}
