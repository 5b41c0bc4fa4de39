/*
 * Builds a bill register report for a date range and for either one outlet or all of them, then
 * hands it to the main form's report viewer. On load, the outlet combo is bound to the outlet
 * master and the range defaults to the first of the system date's month through the system date.
 * Pressing OK first deletes receipt rows with an empty bill number and reads the four tax captions
 * from configuration. It then loads the matching bills, adds per-bill cash and non-cash settlement
 * totals, and binds that table, the company header and the captions to either the detail or the
 * summary report class. Every query uses the shared @global.conn, which must already be open
 * because ExecuteNonQuery and ExecuteReader are called on it directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Restaurant.Reports
{
    /// <summary>
    /// All handlers run on the UI thread, so the form does not respond while the OK handler runs
    /// one settlement query per bill.
    /// </summary>
    public class frmBillRegister : Form
    {
        /// <summary>
        /// Advanced once per fetched bill while the report table is filled; its Maximum is set from
        /// the bill count only when at least one bill is found.
        /// </summary>
        private ProgressBar progressBar1;
        private Button btnposhelp;
        private Label label4;
        private Button btnclose;
        private Button btnok;
        /// <summary>
        /// End of the inclusive date range; it defaults to the system date.
        /// </summary>
        private DateTimePicker dateTimePicker2;
        /// <summary>
        /// Start of the inclusive date range; only its date part reaches the query, as yyyy/MM/dd
        /// text.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Outlet selector bound to POS_POS_MST with ID as the value; its Text decides between all
        /// outlets (empty) and a single outlet.
        /// </summary>
        private ComboBox cbopos;
        private Panel panel1;
        private RadioButton optsummary;
        /// <summary>
        /// When checked (the designer default), the POS_Bill_Register report is used; otherwise
        /// POS_Bill_Register_Summary is used.
        /// </summary>
        private RadioButton optDetail;
        /// <summary>
        /// Stays null because InitializeComponent never assigns it; Dispose checks for null before
        /// using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the data binding and default dates wait for the Load event.
        /// </summary>
        public frmBillRegister()
        {
            InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs when the form first loads, so the outlet list is not refreshed while the form stays
        /// open.
        /// </summary>
        private void frmBillRegister_Load(object sender, EventArgs e)
        {
            // Lists every outlet in the master table ordered by ID, without the Property_ID filter
            // that the help button applies.
            SqlDataAdapter adap1 = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", @global.conn);
            DataTable dt1 = new DataTable();
            adap1.Fill(dt1);
            this.cbopos.DataSource = dt1;
            this.cbopos.DisplayMember = "POS_DESC";
            this.cbopos.ValueMember = "ID";
            // Clearing Text after binding leaves no outlet shown, which btnok_Click reads as all
            // outlets.
            this.cbopos.Text = "";

            // The from date is day 1 of the system date's month and year; for example, a system
            // date on day 17 gives day 1 of that same month. Get_SYSDATE is called separately for
            // the year and for the month.
            this.dateTimePicker1.Value = new DateTime(Convert.ToDateTime(@global.objmain.Get_SYSDATE()).Year, Convert.ToDateTime(@global.objmain.Get_SYSDATE()).Month, 1);
            this.dateTimePicker2.Value = @global.objmain.Get_SYSDATE();
            // ColorButton reads the button colours from the main form, so it runs once those
            // values are reachable at load.
            this.ColorButton();
        }

        /// <summary>
        /// Paints one gradient bitmap per button and sets it as that button's background; the
        /// bitmaps are not redrawn if the buttons are later resized.
        /// </summary>
        private void ColorButton()
        {
            // The OK bitmap takes btnclose's size; both buttons are 114 by 46 in the designer, so
            // the gradient covers OK as well.
            Bitmap bitmap = new Bitmap(this.btnclose.Width, this.btnclose.Height);
            using (Graphics graphics = Graphics.FromImage((Image)bitmap))
            {
                // The rectangle covers the whole bitmap, so the vertical gradient runs from its
                // top edge to its bottom edge.
                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (LinearGradientBrush gradientBrush = new LinearGradientBrush(rect, @global.objmain.Get_btnbackcolor1(), @global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                    graphics.FillRectangle((Brush)gradientBrush, rect);
            }
            this.btnok.BackgroundImage = (Image)bitmap;
            this.btnok.ForeColor = @global.objmain.Get_btnForecolor();
            Bitmap bitmap1 = new Bitmap(this.btnclose.Width, this.btnclose.Height);
            using (Graphics graphics = Graphics.FromImage((Image)bitmap1))
            {
                Rectangle rect = new Rectangle(0, 0, bitmap1.Width, bitmap1.Height);
                // Close always gets a red to dark red gradient with white text, whatever the main
                // form's colour settings are.
                using (LinearGradientBrush gradientBrush = new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                    graphics.FillRectangle((Brush)gradientBrush, rect);
            }
            this.btnclose.BackgroundImage = (Image)bitmap1;
            this.btnclose.ForeColor = Color.White;
        }

        /// <summary>
        /// Sets the combo Text to whatever the two-column help returns, limited to outlets of the
        /// current property; an empty return leaves Text empty, which then means all outlets.
        /// </summary>
        private void btnposhelp_Click(object sender, EventArgs e)
        {
            this.cbopos.Text = @global.objmain.Help_TwoColumn("POS_POS_MST", "POS_DESC", "ID", "Pos Description", "POS Code", "Point of Sale Help", 100, 700, "Property_ID='" + @global.objmain.Get_PropertyId().ToString() + "'");
        }

        /// <summary>
        /// Both branches build the same billregister table from the same query and differ only in
        /// the report class and the heading word, so any change to a column or filter has to be
        /// made in both.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            ReportDocument reportDocument = new ReportDocument();
            SqlCommand sqlCommand = new SqlCommand();
            // The tax captions stay empty if POS_Config has no row, and only its first row is
            // read.
            string tax1 = "";
            string tax2 = "";
            string tax3 = "";
            string tax4 = "";
            // Deletes history and live receipt rows whose Bill_No is empty each time OK is
            // pressed, in both report modes, before any report data is read.
            sqlCommand.CommandText = "Delete from POS_REC_TRN_His where Bill_No=''";
            sqlCommand.Connection = @global.conn;
            sqlCommand.ExecuteNonQuery();
            sqlCommand.CommandText = "Delete from POS_REC_TRN where Bill_No=''";
            sqlCommand.Connection = @global.conn;
            sqlCommand.ExecuteNonQuery();
            sqlCommand.CommandText = "select tax1,tax2,tax3,tax4 from POS_Config";
            sqlCommand.Connection = @global.conn;
            // The reader is disposed before the bill query runs, because a connection without
            // multiple active result sets allows only one open reader.
            SqlDataReader sqlDataReader1 = sqlCommand.ExecuteReader();
            if (sqlDataReader1.Read())
            {
                tax1 = sqlDataReader1["tax1"].ToString();
                tax2 = sqlDataReader1["tax2"].ToString();
                tax3 = sqlDataReader1["tax3"].ToString();
                tax4 = sqlDataReader1["tax4"].ToString();
            }
            sqlDataReader1.Dispose();
            sqlCommand.Dispose();
            if (this.optDetail.Checked)
            {
                // The cast lets either report class use the same variable; the ReportDocument
                // created at the top of the handler is replaced here.
                reportDocument = (ReportDocument)new POS_Bill_Register();
                DataSet dataSet1 = new DataSet();
                DataSet dataSet2 = new DataSet();
                SqlDataAdapter adap1;
                // The table is named billregister, and its columns are what the report receives
                // through SetDataSource; DT and Time are kept as separate DateTime columns.
                DataTable dt2 = new DataTable("billregister");
                dt2.Columns.Add("DT", typeof(DateTime));
                dt2.Columns.Add("POS", typeof(string));
                dt2.Columns.Add("BillNo", typeof(string));
                dt2.Columns.Add("Status", typeof(string));
                dt2.Columns.Add("Amt", typeof(double));
                dt2.Columns.Add("Taxable", typeof(double));
                dt2.Columns.Add("Nontax", typeof(double));
                dt2.Columns.Add("Tax1", typeof(double));
                dt2.Columns.Add("Tax2", typeof(double));
                dt2.Columns.Add("Tax3", typeof(double));
                dt2.Columns.Add("Tax4", typeof(double));
                dt2.Columns.Add("Discount", typeof(double));
                dt2.Columns.Add("UID", typeof(string));
                dt2.Columns.Add("Time", typeof(DateTime));
                dt2.Columns.Add("cash", typeof(double));
                dt2.Columns.Add("other", typeof(double));
                // Empty combo text means all outlets. Any other text is treated as one outlet, and
                // its id is taken from SelectedValue; text that matches no bound item gives no id
                // and so no bills.
                if (this.cbopos.Text == "")
                    adap1 = new SqlDataAdapter("SELECT a.POSID,a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,a.Tbl,a.Stw FROM POS_BILL_TRN_DATA a,POS_POS_MST b where  a.POSID=b.ID and a.sts<>'C'   and a.dt>='" + Convert.ToDateTime((object)this.dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime((object)this.dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.Bill_No", @global.conn);
                else
                {
                    // Both date bounds are inclusive and written as yyyy/MM/dd text. Rows with sts
                    // 'C' are excluded, so the Cancelled label of the CASE never appears, while B,
                    // P, Q and R show as Pending, Paid, NC and Return.
                    adap1 = new SqlDataAdapter("SELECT a.POSID,a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,a.Tbl,a.Stw FROM POS_BILL_TRN_DATA a,POS_POS_MST b where  a.POSID=b.ID  and a.sts<>'C'  and a.dt>='" + Convert.ToDateTime((object)this.dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime((object)this.dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@posid order by a.Bill_No", @global.conn);
                    adap1.SelectCommand.Parameters.AddWithValue("@posid", Convert.ToString(this.cbopos.SelectedValue));
                }
                // Fill names the result table SalesReportItemWise; the loop below reads it as
                // Tables[0] because it is the only table in dataSet1.
                adap1.Fill(dataSet1, "SalesReportItemWise");
                // Resetting to 0 before the loop lets a second press of OK count up again from the
                // start.
                this.progressBar1.Value = 0;
            
                // With no bills, Maximum keeps its previous value and the loop body never runs.
                if (dataSet1.Tables[0].Rows.Count > 0)
                    this.progressBar1.Maximum = dataSet1.Tables[0].Rows.Count;
                foreach (DataRow row in dataSet1.Tables[0].Rows)
                {
                    this.progressBar1.Value = this.progressBar1.Value + 1;
                    DataRow row1 = dt2.NewRow();
                    row1["DT"] = (object)Convert.ToDateTime(row["DT"]);
                    row1["Time"] = (object)Convert.ToDateTime(row["Time"]);
                    row1["POS"] = (object)row["POS"].ToString();
                    row1["BillNo"] = (object)row["BillNo"].ToString();
                    row1["Status"] = (object)row["Status"].ToString();
                    // A NULL column reads back as DBNull, whose ToString is empty, so a missing
                    // Amt, Taxable, Nontax or Discount is stored as 0.
                    if (row["Amt"].ToString() != "")
                        row1["Amt"] = (object)Convert.ToDouble(row["Amt"].ToString());
                    else
                        row1["Amt"] = (object)0;
                    if (row["Taxable"].ToString() != "")
                        row1["Taxable"] = (object)Convert.ToDouble(row["Taxable"].ToString());
                    else
                        row1["Taxable"] = (object)0;
                    if (row["Nontax"].ToString() != "")
                        row1["Nontax"] = (object)Convert.ToDouble(row["Nontax"].ToString());
                    else
                        row1["Nontax"] = (object)0;
                    row1["Tax1"] = (object)Convert.ToDouble(row["Tax1"].ToString());
                    row1["Tax2"] = (object)Convert.ToDouble(row["Tax2"].ToString());
                    row1["Tax3"] = (object)Convert.ToDouble(row["Tax3"].ToString());
                    row1["Tax4"] = (object)Convert.ToDouble(row["Tax4"].ToString());
                    if (row["Discount"].ToString() != "")
                        row1["Discount"] = (object)Convert.ToDouble(row["Discount"].ToString());
                    else
                        row1["Discount"] = (object)0;
                    row1["UID"] = (object)row["UID"].ToString();
                    // num1 collects this bill's cash settlements and num2 collects all the others.
                    double num1 = 0.0;
                    double num2 = 0.0;
                    // Runs one query per bill, matching outlet, bill number and bill date, and
                    // counts only receipt rows with SETT_Typ 'B'. For example, settlements of 300
                    // of type C and 200 of any other type give cash 300 and other 200.
                    foreach (DataRow row2 in @global.GetDataset("select a.Amount,b.SETT_Typ from POS_REC_TRN_DATA a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.SETT_Typ='B' and POSID='" + row["POSID"].ToString() + "' and Bill_No='" + row["BillNo"].ToString() + "' and DT='" + Convert.ToDateTime(row["DT"].ToString()).ToString("yyyy/MM/dd") + "'", "tbl").Tables[0].Rows)
                    {
                        // The type compared here is the settlement master's SETT_Typ, not the
                        // receipt row's.
                        if (row2["SETT_Typ"].ToString() == "C")
                            num1 += Convert.ToDouble(row2["Amount"]);
                        else
                            num2 += Convert.ToDouble(row2["Amount"]);
                    }
                    row1["cash"] = (object)num1;
                    row1["other"] = (object)num2;
                    dt2.Rows.Add(row1);
                }
                // The main report is bound only after every bill row has been added.
                reportDocument.SetDataSource(dt2);
                adap1 = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
                DataSet dataSet3 = new DataSet();
                adap1.Fill(dataSet3);
                // The first subreport receives every row of POS_COMP, each with the company name
                // and three address lines.
                reportDocument.Subreports[0].SetDataSource(dataSet3.Tables[0]);
                // Each caption is wrapped in single quotes so the formula field holds a string
                // literal; an empty caption gives an empty string.
                reportDocument.DataDefinition.FormulaFields["tax1"].Text = "'" + tax1 + "'";
                reportDocument.DataDefinition.FormulaFields["tax2"].Text = "'" + tax2 + "'";
                reportDocument.DataDefinition.FormulaFields["tax3"].Text = "'" + tax3 + "'";
                reportDocument.DataDefinition.FormulaFields["tax4"].Text = "'" + tax4 + "'";
                // The heading shows the dates as dd/MM/yyyy, while the query uses yyyy/MM/dd.
                reportDocument.DataDefinition.FormulaFields["hd"].Text = "'Bill Register(Detail) from " + this.dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + this.dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                // The finished report goes to the main form for display; this handler does not
                // close the form.
                @global.objmain.showReportViewer(reportDocument);
            }
            else
            {
                // Same data steps as the detail branch, bound instead to
                // POS_Bill_Register_Summary.
                reportDocument = (ReportDocument)new POS_Bill_Register_Summary();
                DataSet dataSet1 = new DataSet();
                DataSet dataSet2 = new DataSet();
                SqlDataAdapter adap1;
                DataTable dt2 = new DataTable("billregister");
                dt2.Columns.Add("DT", typeof(DateTime));
                dt2.Columns.Add("POS", typeof(string));
                dt2.Columns.Add("BillNo", typeof(string));
                dt2.Columns.Add("Status", typeof(string));
                dt2.Columns.Add("Amt", typeof(double));
                dt2.Columns.Add("Taxable", typeof(double));
                dt2.Columns.Add("Nontax", typeof(double));
                dt2.Columns.Add("Tax1", typeof(double));
                dt2.Columns.Add("Tax2", typeof(double));
                dt2.Columns.Add("Tax3", typeof(double));
                dt2.Columns.Add("Tax4", typeof(double));
                dt2.Columns.Add("Discount", typeof(double));
                dt2.Columns.Add("UID", typeof(string));
                dt2.Columns.Add("Time", typeof(DateTime));
                dt2.Columns.Add("cash", typeof(double));
                dt2.Columns.Add("other", typeof(double));
                // Same outlet rule as the detail branch: empty Text lists bills from every outlet.
                if (this.cbopos.Text == "")
                    adap1 = new SqlDataAdapter("SELECT a.POSID,a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,a.Tbl,a.Stw FROM POS_BILL_TRN_DATA a,POS_POS_MST b where  a.POSID=b.ID and a.sts<>'C'   and a.dt>='" + Convert.ToDateTime((object)this.dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime((object)this.dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.Bill_No", @global.conn);
                else
                {
                    adap1 = new SqlDataAdapter("SELECT a.POSID,a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,a.Tbl,a.Stw FROM POS_BILL_TRN_DATA a,POS_POS_MST b where  a.POSID=b.ID  and a.sts<>'C'  and a.dt>='" + Convert.ToDateTime((object)this.dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime((object)this.dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@posid order by a.Bill_No", @global.conn);
                    adap1.SelectCommand.Parameters.AddWithValue("@posid", Convert.ToString(this.cbopos.SelectedValue));
                }
                adap1.Fill(dataSet1, "SalesReportItemWise");
                this.progressBar1.Value = 0;
                if (dataSet1.Tables[0].Rows.Count > 0)
                    this.progressBar1.Maximum = dataSet1.Tables[0].Rows.Count;
                foreach (DataRow row in dataSet1.Tables[0].Rows)
                {
                    this.progressBar1.Value = this.progressBar1.Value + 1;
                    DataRow row1 = dt2.NewRow();
                    row1["DT"] = (object)Convert.ToDateTime(row["DT"]);
                    row1["Time"] = (object)Convert.ToDateTime(row["Time"]);
                    row1["POS"] = (object)row["POS"].ToString();
                    row1["BillNo"] = (object)row["BillNo"].ToString();
                    row1["Status"] = (object)row["Status"].ToString();
                    if (row["Amt"].ToString() != "")
                        row1["Amt"] = (object)Convert.ToDouble(row["Amt"].ToString());
                    else
                        row1["Amt"] = (object)0;
                    if (row["Taxable"].ToString() != "")
                        row1["Taxable"] = (object)Convert.ToDouble(row["Taxable"].ToString());
                    else
                        row1["Taxable"] = (object)0;
                    if (row["Nontax"].ToString() != "")
                        row1["Nontax"] = (object)Convert.ToDouble(row["Nontax"].ToString());
                    else
                        row1["Nontax"] = (object)0;
                    row1["Tax1"] = (object)Convert.ToDouble(row["Tax1"].ToString());
                    row1["Tax2"] = (object)Convert.ToDouble(row["Tax2"].ToString());
                    row1["Tax3"] = (object)Convert.ToDouble(row["Tax3"].ToString());
                    row1["Tax4"] = (object)Convert.ToDouble(row["Tax4"].ToString());
                    if (row["Discount"].ToString() != "")
                        row1["Discount"] = (object)Convert.ToDouble(row["Discount"].ToString());
                    else
                        row1["Discount"] = (object)0;
                    row1["UID"] = (object)row["UID"].ToString();
                    double num1 = 0.0;
                    double num2 = 0.0;
                    // Same per-bill split into cash (type C) and other settlements as the detail
                    // branch.
                    foreach (DataRow row2 in @global.GetDataset("select a.Amount,b.SETT_Typ from POS_REC_TRN_DATA a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.SETT_Typ='B' and POSID='" + row["POSID"].ToString() + "' and Bill_No='" + row["BillNo"].ToString() + "' and DT='" + Convert.ToDateTime(row["DT"].ToString()).ToString("yyyy/MM/dd") + "'", "tbl").Tables[0].Rows)
                    {
                        if (row2["SETT_Typ"].ToString() == "C")
                            num1 += Convert.ToDouble(row2["Amount"]);
                        else
                            num2 += Convert.ToDouble(row2["Amount"]);
                    }
                    row1["cash"] = (object)num1;
                    row1["other"] = (object)num2;
                    dt2.Rows.Add(row1);
                }
                reportDocument.SetDataSource(dt2);
                adap1 = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
                DataSet dataSet3 = new DataSet();
                adap1.Fill(dataSet3);
                reportDocument.Subreports[0].SetDataSource(dataSet3.Tables[0]);
                reportDocument.DataDefinition.FormulaFields["tax1"].Text = "'" + tax1 + "'";
                reportDocument.DataDefinition.FormulaFields["tax2"].Text = "'" + tax2 + "'";
                reportDocument.DataDefinition.FormulaFields["tax3"].Text = "'" + tax3 + "'";
                reportDocument.DataDefinition.FormulaFields["tax4"].Text = "'" + tax4 + "'";
                // Only the word Summary in the heading differs from the detail branch.
                reportDocument.DataDefinition.FormulaFields["hd"].Text = "'Bill Register(Summary) from " + this.dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + this.dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                @global.objmain.showReportViewer(reportDocument);
            }
        }

        /// <summary>
        /// Repaints the whole client area on every Paint event: a gradient background first, then
        /// the border on top.
        /// </summary>
        private void frmBillRegister_Paint(object sender, PaintEventArgs e)
        {
            // Any failure while creating or filling the gradient is ignored, so the border below
            // is still drawn.
            try
            {
                // An angle of 90 degrees makes the gradient run from top to bottom.
                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(this.ClientRectangle, @global.objmain.Get_FormBackColor1(), @global.objmain.Get_FormBackColor2(), 90f))
                    e.Graphics.FillRectangle((System.Drawing.Brush)linearGradientBrush, this.ClientRectangle);
            }
            catch
            {
            }
            // Draws a 10-pixel outset border in the same dark control colour on all four sides.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Releases the designer container when disposing is true, then lets the base Form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls, sets the default report type to Detail, and wires the
        /// Click, Load and Paint handlers. The two report options sit in panel1, so checking one
        /// unchecks the other. The button images are loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBillRegister));
            progressBar1 = new ProgressBar();
            btnposhelp = new Button();
            label4 = new Label();
            btnclose = new Button();
            btnok = new Button();
            dateTimePicker2 = new DateTimePicker();
            dateTimePicker1 = new DateTimePicker();
            label2 = new Label();
            label1 = new Label();
            cbopos = new ComboBox();
            panel1 = new Panel();
            optsummary = new RadioButton();
            optDetail = new RadioButton();
            panel1.SuspendLayout();
            SuspendLayout();
            
            progressBar1.Location = new Point(12, 317);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(407, 16);
            progressBar1.TabIndex = 117;
            
            btnposhelp.BackColor = Color.White;
            btnposhelp.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnposhelp.ForeColor = Color.Black;
            btnposhelp.Location = new Point(307, 39);
            btnposhelp.Name = "btnposhelp";
            btnposhelp.Size = new Size(32, 25);
            btnposhelp.TabIndex = 116;
            btnposhelp.Text = "...";
            btnposhelp.UseVisualStyleBackColor = false;
            btnposhelp.Click += new EventHandler(btnposhelp_Click);
            
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(56, 44);
            label4.Name = "label4";
            label4.Size = new Size(41, 16);
            label4.TabIndex = 114;
            label4.Text = "Outlet";
            
            btnclose.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnclose.Image = (Image)resources.GetObject("btnclose.Image");
            btnclose.ImageAlign = ContentAlignment.TopCenter;
            btnclose.Location = new Point(212, 397);
            btnclose.Name = "btnclose";
            btnclose.Size = new Size(114, 46);
            btnclose.TabIndex = 109;
            btnclose.Text = "&Close";
            btnclose.TextAlign = ContentAlignment.BottomCenter;
            btnclose.UseVisualStyleBackColor = true;
            btnclose.Click += new EventHandler(btnclose_Click);
            
            btnok.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnok.Image = (Image)resources.GetObject("btnok.Image");
            btnok.ImageAlign = ContentAlignment.TopCenter;
            btnok.Location = new Point(95, 397);
            btnok.Name = "btnok";
            btnok.Size = new Size(114, 46);
            btnok.TabIndex = 108;
            btnok.Text = "&OK";
            btnok.TextAlign = ContentAlignment.BottomCenter;
            btnok.UseVisualStyleBackColor = true;
            btnok.Click += new EventHandler(btnok_Click);
            
            dateTimePicker2.Format = DateTimePickerFormat.Short;
            dateTimePicker2.Location = new Point(140, 102);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new Size(104, 20);
            dateTimePicker2.TabIndex = 107;
            
            dateTimePicker1.Format = DateTimePickerFormat.Short;
            dateTimePicker1.Location = new Point(140, 72);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(104, 20);
            dateTimePicker1.TabIndex = 106;
            
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(56, 105);
            label2.Name = "label2";
            label2.Size = new Size(52, 16);
            label2.TabIndex = 113;
            label2.Text = "To Date";
            
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(56, 74);
            label1.Name = "label1";
            label1.Size = new Size(67, 16);
            label1.TabIndex = 112;
            label1.Text = "From Date";
            
            cbopos.FormattingEnabled = true;
            cbopos.Location = new Point(140, 40);
            cbopos.Name = "cbopos";
            cbopos.Size = new Size(166, 21);
            cbopos.TabIndex = 115;
            
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(optsummary);
            panel1.Controls.Add(optDetail);
            panel1.Location = new Point(53, 196);
            panel1.Name = "panel1";
            panel1.Size = new Size(326, 56);
            panel1.TabIndex = 118;
            
            optsummary.AutoSize = true;
            optsummary.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            optsummary.Location = new Point(208, 18);
            optsummary.Name = "optsummary";
            optsummary.Size = new Size(80, 21);
            optsummary.TabIndex = 1;
            optsummary.Text = "Summary";
            optsummary.UseVisualStyleBackColor = true;
            
            optDetail.AutoSize = true;
            optDetail.Checked = true;
            optDetail.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            optDetail.Location = new Point(22, 18);
            optDetail.Name = "optDetail";
            optDetail.Size = new Size(59, 21);
            optDetail.TabIndex = 0;
            optDetail.TabStop = true;
            optDetail.Text = "Detail";
            optDetail.UseVisualStyleBackColor = true;
            
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(430, 450);
            Controls.Add(panel1);
            Controls.Add(progressBar1);
            Controls.Add(btnposhelp);
            Controls.Add(label4);
            Controls.Add(btnclose);
            Controls.Add(btnok);
            Controls.Add(dateTimePicker2);
            Controls.Add(dateTimePicker1);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cbopos);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmBillRegister";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bill Register";
            Load += new EventHandler(frmBillRegister_Load);
            Paint += new PaintEventHandler(frmBillRegister_Paint);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
