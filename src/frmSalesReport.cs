/*
 * Builds the sale report query from ReportForm's bill source, sale filter and range filter, then
 * shows either one row per bill or one row per day and outlet through the matching report.
 */
using Restaurant.Reports;

namespace Restaurant
{
    /// <summary>Sale Report: the range's paying bills (neither cancelled nor NC), each bill (Detail) or each day and outlet (Summary).</summary>
    public partial class frmSalesReport : ReportForm
    {
        public frmSalesReport()
        {
            InitializeComponent();
        }

        protected internal override void Report()
        {
            // Sum of the four tax columns of a bill row, used as a per-bill expression or inside
            // sum().
            const string tax = "b.TAX1+b.TAX2+b.TAX3+b.TAX4";
            // Bills, Sale and Where come from ReportForm; the alias b passed to Where must match
            // the bill alias, and this string is appended right after each select list.
            string from = Bills + " where " + Sale + " and " + Where("b");
            // Summary groups by date and outlet description, so three bills on one day and outlet
            // give Bills = 3 and the sums of their amounts.
            if (optDetail.Checked)
                ShowRows(new RERP_SALE_REPORT(), "select b.DT,p.POS_DESC as POS,b.BILL_NO,b.SUB_TOTAL,b.DISC," + tax + " as Tax,b.ROUNDOFF,b.TOTAL" + from + " order by b.DT,b.BILL_NO", "SALE REPORT");
            else
                ShowRows(new RERP_SALE_REPORT_SUMMARY(), "select b.DT,p.POS_DESC as POS,count(*) as Bills,sum(b.SUB_TOTAL) as SUB_TOTAL,sum(b.DISC) as DISC,sum(" + tax + ") as Tax,sum(b.ROUNDOFF) as ROUNDOFF,sum(b.TOTAL) as TOTAL" + from + " group by b.DT,p.POS_DESC order by b.DT,p.POS_DESC", "SALE SUMMARY");
        }
    }
}
