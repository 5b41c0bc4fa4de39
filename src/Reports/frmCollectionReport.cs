/*
 * Shows payments joined to their settlement mode and outlet, filtered by range and optional
 * outlet, through ShowRows, which binds those values and opens the Crystal report.
 */
namespace Restaurant.Reports
{
    /// <summary>Payment Collection: the range's bill payments, each with its payment mode (Detail) or per mode (Summary).</summary>
    public partial class frmCollectionReport : ReportForm
    {
        public frmCollectionReport()
        {
            InitializeComponent();
        }

        protected internal override void Report()
        {
            // Both queries share this tail; Where adds the a.POSID test only when an outlet is
            // picked.
            string from = " from POS_REC_TRN_DATA a inner join POS_SETTLEMENT_MST s on a.SETTID=s.ID inner join POS_POS_MST p on a.POSID=p.ID where " + Where("a");
            // Summary sums amounts per settlement description.
            if (optDetail.Checked)
                ShowRows(new RERP_COLLECTION_REPORT(), "select a.DT,p.POS_DESC as POS,a.BILL_NO,s.SETT_DESC,a.Amount" + from + " order by a.DT,a.BILL_NO", "PAYMENT COLLECTION REPORT");
            else
                ShowRows(new RERP_COLLECTION_REPORT_SUMMARY(), "select s.SETT_DESC,sum(a.Amount) as Amount" + from + " group by s.SETT_DESC order by s.SETT_DESC", "PAYMENT COLLECTION SUMMARY");
        }
    }
}
