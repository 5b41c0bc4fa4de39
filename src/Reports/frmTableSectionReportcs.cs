namespace Restaurant.Reports
{
    /// <summary>Table Section Wise Sale: the range's paying bills (neither cancelled nor NC) by the section of their table (POS_Table_MST.Section), each bill (Detail) or per section (Summary).</summary>
    public partial class frmTableSectionReportcs : ReportForm
    {
        public frmTableSectionReportcs()
        {
            InitializeComponent();
        }

        protected internal override void Report()
        {
            string from = Bills + " left outer join POS_Table_MST t on t.POSID=b.POSID and t.Table_No=b.Tbl where " + Sale + " and " + Where("b");
            if (optDetail.Checked)
                ShowRows(new RERP_TABLE_SECTION_SALE(), "select isnull(t.Section,'') as Section,p.POS_DESC as POS,b.Tbl,b.DT,b.BILL_NO,b.Pax,b.TOTAL" + from + " order by Section,p.POS_DESC,b.Tbl,b.DT,b.BILL_NO", "TABLE SECTION WISE SALE");
            else
                ShowRows(new RERP_TABLE_SECTION_SALE_SUMMARY(), "select isnull(t.Section,'') as Section,count(*) as Bills,sum(b.Pax) as Pax,sum(b.TOTAL) as TOTAL" + from + " group by isnull(t.Section,'') order by Section", "TABLE SECTION WISE SALE SUMMARY");
        }
    }
}
