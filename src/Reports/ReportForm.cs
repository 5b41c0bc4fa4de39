using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Restaurant.Reports
{
    /// <summary>
    /// The back-office report forms' common part: outlet ("" for all), the range, Detail/Summary where the
    /// form shows panel1, and OK, which runs the form's Report (its rows over the range, shown in the viewer).
    /// </summary>
    public abstract partial class ReportForm : Form
    {
        /// <summary>The outlets the combo offers (ID, POS_DESC).</summary>
        protected string Outlets = "select ID,POS_DESC from POS_POS_MST order by ID";
        /// <summary>Bills (b) with their outlet (p).</summary>
        protected const string Bills = " from POS_BILL_TRN_DATA b inner join POS_POS_MST p on b.POSID=p.ID";
        /// <summary>Bills (b) of the paying sale: neither cancelled (C) nor NC (Q).</summary>
        internal const string Sale = "b.STS not in('C','Q')";
        /// <summary>KOT lines (a) not cancelled with their KOT (b), item (c) and outlet (p), and a line's amount net of its discount.</summary>
        protected const string Lines = " from POS_ITEM_TRN_DATA a inner join POS_ORDER_TRN_DATA b on a.POSID=b.POSID and a.DT=b.DT and a.ORDER_NO=b.ORDER_NO and b.STS<>'C' and isnull(a.STS,'')<>'C' inner join POS_ITEM_MST c on a.ITEMID=c.ID inner join POS_POS_MST p on a.POSID=p.ID",
            Amount = "a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100";

        public ReportForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the form's report over the range and outlet and shows it.</summary>
        protected internal abstract void Report();

        private void ReportForm_Load(object sender, EventArgs e)
        {
            BillTrn.Look(this);
            Setup(cbopos, Outlets, dateTimePicker1, dateTimePicker2);
        }

        /// <summary>
        /// Outlets of sql with "" for all, and the range from the first of the business month to the business
        /// date, pinned to that day for a non-admin without the "RD" right or under ReportDateLock.
        /// </summary>
        internal static void Setup(ComboBox pos, string sql, DateTimePicker from, DateTimePicker to)
        {
            pos.DisplayMember = "POS_DESC";
            pos.ValueMember = "ID";
            pos.DataSource = BillTrn.Fill(sql);
            pos.Text = "";
            DateTime d = global.objmain.Get_SYSDATE();
            from.Value = new DateTime(d.Year, d.Month, 1);
            to.Value = d;
            if (!global.objmain.Get_AdminRights() && (global.ReportDateLock || !global.objmain.Get_UserRight(global.objmain.GetUID(), "RD", "S", "AD")))
            {
                from.Enabled = to.Enabled = false;
                from.Value = to.Value;
            }
        }

        /// <summary>Hands the rows to the report with the company header subreport and the header formula, and shows it.</summary>
        internal static void ShowReport(ReportDocument rpt, DataTable rows, string header)
        {
            rpt.SetDataSource(rows);
            rpt.Subreports[0].SetDataSource(BillTrn.Fill("Select comp_Name,Add1,Add2,Add3 from POS_COMP"));
            rpt.DataDefinition.FormulaFields["header"].Text = "'" + header + "'";
            global.objmain.showReportViewer(rpt);
        }

        /// <summary>a.DT in the range (@p0 the first day, @p1 the day after the last), and a.POSID=@p2 for a picked outlet.</summary>
        protected string Where(string a) => a + ".DT>=@p0 and " + a + ".DT<@p1" + (cbopos.Text == "" ? "" : " and " + a + ".POSID=@p2");

        /// <summary>Shows the rows of sql (range and outlet as Where binds them, more values from @p3) in rpt under the title and range.</summary>
        protected void ShowRows(ReportDocument rpt, string sql, string title, params object[] more)
        {
            object[] v = new object[] { dateTimePicker1.Value.Date, dateTimePicker2.Value.Date.AddDays(1), Convert.ToString(cbopos.SelectedValue) };
            ShowReport(rpt, BillTrn.Fill(sql, v.Concat(more).ToArray()), title + " FROM " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " TO " + dateTimePicker2.Value.ToString("dd/MM/yyyy"));
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Report();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnposhelp_Click(object sender, EventArgs e)
        {
            cbopos.Text = global.objmain.Help_TwoColumn("POS_POS_MST", "POS_DESC", "ID", "Pos Description", "POS ID", "Point of Sale Help", 100, 700, "Property_ID='" + global.objmain.Get_PropertyId().ToString() + "'");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    // Typed Crystal report classes of these forms (empty ReportClass of the stand-in, as in ReportClasses.cs).
    public class RERP_SALE_REPORT : ReportClass { }
    public class RERP_SALE_REPORT_SUMMARY : ReportClass { }
    public class RERP_COLLECTION_REPORT : ReportClass { }
    public class RERP_COLLECTION_REPORT_SUMMARY : ReportClass { }
    public class RERP_ITEM_STATISTICS : ReportClass { }
    public class RERP_ITEM_WHERE_BILLED : ReportClass { }
    public class RERP_TABLE_WISE_KOT : ReportClass { }
    public class RERP_TABLE_WISE_KOT_SUMMARY : ReportClass { }
    public class RERP_TABLE_SECTION_SALE : ReportClass { }
    public class RERP_TABLE_SECTION_SALE_SUMMARY : ReportClass { }
    public class RERP_AUDIT_LOG : ReportClass { }
    public class RERP_LOYALTY_LEDGER : ReportClass { }
    public class RERP_LOYALTY_SUMMARY : ReportClass { }
    public class RERP_SALE_CUSTOMER_AGENT : ReportClass { }
    public class RERP_ROOM_SERVICE_SALE : ReportClass { }
}
