/*
 * A Windows Forms dialog that takes a date range, an optional outlet and a report layout, runs the
 * matching tax query, and shows the rows in a Crystal report viewer or writes them as a sheet.
 * Load fills the outlet list, sets the default dates and can lock them. btnOK_Click builds the SQL
 * from shared fragments and runs it through Rows, then adds outlet and tax names with one lookup
 * per row. Rows reads the two date pickers and the outlet combo on every call, so the main query
 * and any subreport queries use the same filters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmTaxCollectionReport : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton optDetail;
        private System.Windows.Forms.RadioButton optSummary;
        private System.Windows.Forms.Button btnposhelp;
        private System.Windows.Forms.ComboBox cbopos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton optcategory;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton catdetail;
        private System.Windows.Forms.RadioButton optcatsummary;
        private System.Windows.Forms.RadioButton optcatwithsc;
        private System.Windows.Forms.RadioButton optwscharge;
        private System.Windows.Forms.CheckBox chkexcel;
        private System.Windows.Forms.RadioButton optSummaryWithNew;
        private System.Windows.Forms.RadioButton optsummarypayment;
        private System.ComponentModel.IContainer components = null;

        public frmTaxCollectionReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paints gradient bitmaps for the two buttons: OK uses the configured button colours and
        /// Close goes from red to dark red. Both bitmaps take btnClose's size.
        /// </summary>
        void ColorButton()
        {
            Bitmap bmp = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics g = Graphics.FromImage(bmp as Image))
            {
                Rectangle lrect = new Rectangle(0, 0, bmp.Width, bmp.Height);

                using (LinearGradientBrush brush = new LinearGradientBrush(lrect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, lrect);
                }
            }

            btnOK.BackgroundImage = bmp;
            btnOK.ForeColor = global.objmain.Get_btnForecolor();


            Bitmap toripdow = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics g1 = Graphics.FromImage(toripdow as Image))
            {
                Rectangle lrect2 = new Rectangle(0, 0, toripdow.Width, toripdow.Height);

                using (LinearGradientBrush brush2 = new LinearGradientBrush(lrect2, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    g1.FillRectangle(brush2, lrect2);
                }
            }

            btnClose.BackgroundImage = toripdow;
            btnClose.ForeColor = Color.White;

        }

        private void frmTaxCollectionReport_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);

            SqlDataAdapter da;
            DataTable dt = new DataTable();
            da = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", global.conn);
            da.Fill(dt);
            cbopos.DataSource = dt;
            cbopos.DisplayMember = "POS_DESC";
            cbopos.ValueMember = "ID";
            // Clearing the text after binding leaves no outlet chosen, and btnOK_Click adds the
            // outlet filter only when this text is non-empty.
            cbopos.Text = "";

            // The first day of the business month.
            dateTimePicker1.Value = new DateTime(global.objmain.Get_SYSDATE().Year, global.objmain.Get_SYSDATE().Month, 1);
            // The range ends on the system business date.
            dateTimePicker2.Value = global.objmain.Get_SYSDATE();


            // For a non-admin user without this right, both pickers are disabled and the range
            // collapses to the single business day.
            if (global.objmain.Get_AdminRights() == false)
            {

                if (!(global.objmain.Get_UserRight(global.objmain.GetUID(), "RD", "S", "AD")))
                {
                    dateTimePicker1.Enabled = false; dateTimePicker2.Enabled = false;
                    dateTimePicker1.Value = dateTimePicker2.Value;
                }
            }

            // The same lock applies when the global report date lock is set, whether or not the
            // user has the right checked above.
            if (global.objmain.Get_AdminRights() == false)
            {
                if (global.ReportDateLock == true)
                {
                    dateTimePicker1.Enabled = false; dateTimePicker2.Enabled = false;
                    dateTimePicker1.Value = dateTimePicker2.Value;
                }
            }


            ColorButton();
        }

        /// <summary>
        /// Any failure in the gradient fill is swallowed, so the 10-pixel outset border below is
        /// still drawn.
        /// </summary>
        private void frmTaxCollectionReport_Paint(object sender, PaintEventArgs e)
        {
             try
           {

               using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90f))
               {
                   e.Graphics.FillRectangle(brush, this.ClientRectangle);
               }

           }
           catch { }

            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnposhelp_Click(object sender, EventArgs e)
        {
            // The help dialog returns a text that becomes the combo text, and that text decides
            // whether the outlet filter is applied.
            cbopos.Text = global.objmain.Help_TwoColumn("POS_POS_MST", "POS_DESC", "ID", "Pos Description", "POS ID", "Point of Sale Help", 100, 700, "Property_ID='" + global.objmain.Get_PropertyId().ToString() + "'");
        }

        /// <summary>
        /// The tax collected in the range from the tax lines of the bills not cancelled: per bill and
        /// tax (Detail), per tax (Summary), per outlet and tax (Summary (New)), per tax with the
        /// bills' payments (Summary with Payment), per bill with its four tax columns (With Service
        /// Charge). Category Wise takes the item lines' taxes of billed KOTs per bill and category,
        /// per category, or per category with each tax column. Shown in the viewer, or as a sheet.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Every query aliases its main table as a, so this one filter fits the tax, item,
                // bill and receipt queries. With no outlet chosen it is just " and a.DT>=@from and
                // a.DT<=@to".
                string range = " and a.DT>=@from and a.DT<=@to" + (cbopos.Text == "" ? "" : " and a.POSID=@pos");
                // Ends in " group by " so each report appends its own grouping columns. Bills with
                // STS 'C' are excluded.
                string taxes = ",sum(a.TAXONAMT) as Taxable,sum(a.TAXAMT) as Tax from POS_TAX_TRN_DATA a,POS_BILL_TRN_DATA b where a.POSID=b.POSID and a.DT=b.DT and a.BILL_NO=b.BILL_NO and b.STS<>'C'" + range + " group by ";
                // {0} takes the extra tax columns. The amount is quantity times rate less a
                // percentage discount, so quantity 2, rate 50 and discount 10 gives 100 - 10 = 90.
                // Orders with STS C, Q or O are left out.
                string items = ",sum(a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100) as Amount{0} from POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c,POS_CAT_MST d where a.POSID=b.POSID and a.DT=b.DT and a.ORDER_NO=b.ORDER_NO and b.STS not in('C','Q','O') and a.ITEMID=c.ID and c.CATID=d.ID" + range + " group by ";
                string itemtax = string.Format(items, ",sum(a.ITEM_TAX1+a.ITEM_TAX2+a.ITEM_TAX3+a.ITEM_TAX4) as Tax");
                // rep[0] is the report file suffix and rep[1] the SQL. Category choices are tested
                // first. If Category Wise is on with neither detail nor summary checked, it gives
                // CATEGORY_SC. If none of the other panel1 options match, it falls through to
                // SUMMARY or SUMMARY_PAYMENT.
                string[] rep =
                    optcategory.Checked && catdetail.Checked ? new[] { "CATEGORY_DETAIL", "select a.POSID,b.Bill_No,d.CAT_DESC" + itemtax + "a.POSID,b.Bill_No,d.CAT_DESC order by b.Bill_No" } :
                    optcategory.Checked && optcatsummary.Checked ? new[] { "CATEGORY_SUMMARY", "select d.CAT_DESC" + itemtax + "d.CAT_DESC" } :
                    optcategory.Checked ? new[] { "CATEGORY_SC", "select d.CAT_DESC" + string.Format(items, ",sum(a.ITEM_TAX1) as tax1,sum(a.ITEM_TAX2) as tax2,sum(a.ITEM_TAX3) as tax3,sum(a.ITEM_TAX4) as tax4") + "d.CAT_DESC" } :
                    optDetail.Checked ? new[] { "DETAIL", "select a.DT,a.POSID,a.BILL_NO,a.TAXID" + taxes + "a.DT,a.POSID,a.BILL_NO,a.TAXID order by a.DT,a.BILL_NO" } :
                    optSummaryWithNew.Checked ? new[] { "SUMMARY_NEW", "select a.POSID,a.TAXID" + taxes + "a.POSID,a.TAXID" } :
                    optwscharge.Checked ? new[] { "SC", "select a.DT,a.POSID,a.BILL_NO,a.Taxable,a.TAX1 as tax1,a.TAX2 as tax2,a.TAX3 as tax3,a.TAX4 as tax4,a.TOTAL from POS_BILL_TRN_DATA a where a.STS<>'C'" + range + " order by a.DT,a.BILL_NO" } :
                    new[] { optsummarypayment.Checked ? "SUMMARY_PAYMENT" : "SUMMARY", "select a.TAXID" + taxes + "a.TAXID" };
                DataTable dt = Rows(rep[1]);
                dt.TableName = "TaxCollection";
                // A name column is added only when the query returned the matching ID column, so
                // the bill-level and category reports get only the names their columns support.
                if (dt.Columns.Contains("POSID")) dt.Columns.Add("POS");
                if (dt.Columns.Contains("TAXID")) dt.Columns.Add("TaxName");
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row runs its own lookup query against the shared connection.
                    if (dt.Columns.Contains("POS")) dr["POS"] = findposname(dr["POSID"].ToString());
                    if (dt.Columns.Contains("TaxName")) dr["TaxName"] = findtaxname(dr["TAXID"].ToString());
                }
                // The header uses the text of the first checked radio button in the active panel.
                // If none is checked, First throws, and the catch below shows the message.
                string header = "Tax Collection Report(" + (optcategory.Checked ? panel2.Controls.OfType<RadioButton>().First(o => o.Checked) : panel1.Controls.OfType<RadioButton>().First(o => o.Checked)).Text + ") from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy");
                if (chkexcel.Checked)
                {
                    // The sheet gets every column, including the added name columns, and the
                    // method returns before any Crystal report is loaded.
                    ReportSheet.Write("TaxCollection", global.objmain.getCompName(), header, dt, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                    Cursor.Current = Cursors.Default;
                    return;
                }
                CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // For example, DETAIL loads RPT/rerP_TAX_COLLECTION_DETAIL.rpt under the
                // application's startup folder.
                rpt.Load(Application.StartupPath + "/RPT/rerP_TAX_COLLECTION_" + rep[0] + ".rpt");
                rpt.SetDataSource(dt);
                // Subreport 0 always receives the company name and address lines.
                rpt.Subreports[0].SetDataSource(Rows("Select comp_Name,Add1,Add2,Add3 from POS_COMP"));
                // Only the payment summary fills subreport 1, with settlement totals from the
                // receipts of bills not cancelled, over the same range and outlet.
                if (optsummarypayment.Checked && !optcategory.Checked)
                    rpt.Subreports[1].SetDataSource(Rows("select e.SETT_DESC,sum(a.Amount) as Amount from POS_REC_TRN_DATA a,POS_BILL_TRN_DATA b,POS_SETTLEMENT_MST e where a.POSID=b.POSID and a.DT=b.DT and a.BILL_NO=b.BILL_NO and b.STS<>'C' and a.SETTID=e.ID" + range + " group by e.SETT_DESC"));
                // The first configuration row's four tax captions become quoted string formulas.
                // With no row, each becomes an empty quoted string.
                DataRow cfg = Rows("select TAX1,TAX2,TAX3,TAX4 from POS_Config").Rows.Cast<DataRow>().FirstOrDefault();
                for (int i = 1; i <= 4; i++)
                    rpt.DataDefinition.FormulaFields["tax" + i].Text = "'" + (cfg == null ? "" : cfg["TAX" + i].ToString()) + "'";
                rpt.DataDefinition.FormulaFields["header"].Text = "'" + header + "'";
                global.objmain.showReportViewer(rpt);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Every failure in the steps above, including lookups and report loading, ends
                // here with the cursor reset and the message shown.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>Rows of a query over the picked range (@from, @to) and outlet (@pos).</summary>
        DataTable Rows(string sql)
        {
            // Every query gets the same three parameters, whether or not its SQL uses @pos.
            SqlDataAdapter da = new SqlDataAdapter(sql, global.conn);
            da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Value.Date);
            // Both bounds use only the date part of the pickers' values.
            da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Value.Date);
            // SelectedValue is converted with Convert.ToString, so a null selection is passed as
            // an empty string.
            da.SelectCommand.Parameters.AddWithValue("@pos", Convert.ToString(cbopos.SelectedValue));
            // The caller renames the table from this default name to TaxCollection.
            DataTable dt = new DataTable("Table");
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the outlet description for an ID using the shared connection, which must already
        /// be open. If no row matches, ExecuteScalar returns null and ToString throws; the
        /// exception reaches btnOK_Click's handler.
        /// </summary>
        string findposname(string code)
        {
            SqlCommand cmdcc = new SqlCommand();
            cmdcc.CommandText = "Select POS_DESC from POS_POS_MST where ID=@ID";
            cmdcc.Parameters.AddWithValue("@ID", (object)code ?? DBNull.Value);
            cmdcc.Connection = global.conn;
            string posname = cmdcc.ExecuteScalar().ToString();
            return posname;

        }

        /// <summary>
        /// An empty code returns an empty name without querying. Any failure, including no matching
        /// row, also yields an empty name, so one bad tax ID does not stop the report.
        /// </summary>
        string findtaxname(string taxcode)
        {
            try
            {
                if (taxcode != "")
                {
                    SqlCommand cmdcc = new SqlCommand();
                    cmdcc.CommandText = "Select TaxNAme from POS_TAXCODE where ID=@ID";
                    cmdcc.Parameters.AddWithValue("@ID", (object)taxcode ?? DBNull.Value);
                    cmdcc.Connection = global.conn;
                    string taxname = cmdcc.ExecuteScalar().ToString();
                    return taxname;

                }
                else
                {
                    return "";

                }
            }
            catch {
                return "";
            }
        }
    }
}
