/*
 * Fills two grids for the business date: FillSale takes that date from global.objmain, then lists
 * the bills per outlet and the receipts per payment mode, and stamps the time of the refresh.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Live Sale: the business date's bills so far per outlet (cancelled and NC ones left out) and the receipts by payment mode, refreshed by the timer.</summary>
    public partial class frmDashboard : Form
    {
        public frmDashboard()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        internal void FillSale(object sender, EventArgs e)
        {
            DateTime dt = global.objmain.Get_SYSDATE().Date;
            lblDate.Text = "Sale of " + dt.ToString("dd/MM/yyyy") + " as at " + DateTime.Now.ToString("HH:mm:ss");
            // Reuses ReportForm.Sale, so the bills left out match the sale reports. The isnull
            // around each tax keeps one empty column from nulling the whole sum: TAX1 5 with TAX2
            // null adds 5, not nothing.
            grdSale.DataSource = BillTrn.Fill("select p.POS_DESC as Outlet,count(*) as Bills,sum(b.TOTAL) as Amount,sum(isnull(b.TAX1,0)+isnull(b.TAX2,0)+isnull(b.TAX3,0)+isnull(b.TAX4,0)) as Tax from POS_BILL_TRN b inner join POS_POS_MST p on p.ID=b.POSID where b.DT=@p0 and " + Reports.ReportForm.Sale + " group by p.POS_DESC order by p.POS_DESC", dt);
            // The left outer join keeps receipts whose SETTID has no settlement row, grouped under
            // an empty Mode. Receipts are not filtered by bill status.
            grdMode.DataSource = BillTrn.Fill("select p.POS_DESC as Outlet,s.SETT_DESC as Mode,sum(r.Amount) as Amount from POS_REC_TRN r inner join POS_POS_MST p on p.ID=r.POSID left outer join POS_SETTLEMENT_MST s on s.ID=r.SETTID where r.DT=@p0 group by p.POS_DESC,s.SETT_DESC order by p.POS_DESC,s.SETT_DESC", dt);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
