/*
 * Shows a filter dialog for two Crystal sale reports and picks one of two query paths from the
 * form's title text. Load fills the outlet box from POS_POS_MST and the person box from
 * POS_EMP_MST, and sets the date range from the first of the system month to the system date. OK
 * builds a SQL query according to which of the outlet and person boxes are blank, binds the result
 * and a company table to a detail or summary layout, and passes the report to showReportViewer.
 * The query text and its parameters are chosen separately, so the two sets of blank-box checks
 * must stay in step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Restaurant.Reports
{
    public partial class frmCashierStewardReport : Form
    {
        public frmCashierStewardReport()
        {
            InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Paints a vertical gradient between objmain's two form colours over the client area, then
        /// draws a 10-pixel outset border on all four sides.
        /// </summary>
        private void frmCashierStewardReport_Paint(object sender, PaintEventArgs e)
        {
            // Any exception while building or using the brush is swallowed, so the border below is
            // still drawn.
            try
            {
                // At 90 degrees the gradient runs downward: the first colour is at the top and the
                // second at the bottom.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90f))
                {
                    e.Graphics.FillRectangle(brush,this.ClientRectangle);
                }
            }
            catch { }
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Gives OK a gradient built from objmain's button colours and Close a fixed
        /// red-to-dark-red gradient. Each is drawn into a bitmap that becomes the button's
        /// background, and each button also gets a matching text colour. Called once, at the end of
        /// a successful Load.
        /// </summary>
        private void ColorButton()
        {
            // Both bitmaps use btnclose's size. The designer gives btnok and btnclose the same 103
            // by 44 size, so this fill also matches OK.
            Bitmap btnBitmap = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(btnBitmap))
            {
                Rectangle rect = new Rectangle(0, 0, btnBitmap.Width, btnBitmap.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(),LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            // The bitmap is not disposed here because the button keeps drawing it as its
            // background.
            btnok.BackgroundImage = btnBitmap;
            btnok.ForeColor = global.objmain.Get_btnForecolor();

            Bitmap closeBitmap = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(closeBitmap))
            {
                Rectangle rect = new Rectangle(0, 0, closeBitmap.Width, closeBitmap.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            btnclose.BackgroundImage = closeBitmap;
            btnclose.ForeColor = Color.White;
        }

        /// <summary>
        /// Sets up the filters. An exception in any step shows its message and skips the remaining
        /// steps, including ColorButton.
        /// </summary>
        private void frmCashierStewardReport_Load(object sender, EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                // The first day of the business month.
                dateTimePicker1.Value = new DateTime(global.objmain.Get_SYSDATE().Year, global.objmain.Get_SYSDATE().Month, 1);
                // The line above sets the start to day 1 of the system date's month, so a system
                // date on day 17 gives a range of days 1 to 17.
                dateTimePicker2.Value = global.objmain.Get_SYSDATE();
                // Outlets are listed by ID. The box shows POS_DESC, and its SelectedValue is the
                // ID that later binds @posid.
                SqlDataAdapter da = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID",global.conn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cbopos.DataSource = dt;
                cbopos.DisplayMember = "POS_DESC";
                cbopos.ValueMember = "ID";
                // Binding a non-empty table selects its first row. Clearing the text here lets
                // btnok_Click read a blank box as no outlet filter.
                cbopos.Text = "";

                // The title is compared after setFormLabel has run. The designer title
                // "frmCashierStewardReport" on its own leads to the else branch.
                if (this.Text == "User Wise Sale Report")
                {
                    // Lists employees whose DESG is 'Cashier'. UserID becomes SelectedValue and is
                    // matched against the bill's UID through @uid.
                    SqlDataAdapter db = new SqlDataAdapter("select UserID,Name from POS_EMP_MST Where  DESG='Cashier'", global.conn);
                    DataTable dtb = new DataTable();
                    db.Fill(dtb);
                    cbocashier.DataSource = dtb;
                    cbocashier.DisplayMember = "Name";
                    cbocashier.ValueMember = "UserID";
                    cbocashier.Text = "";
                }
                else
                {
                    // Only this path shows the valuation panel, which the designer hides. On the
                    // cashier path cboValuation keeps "Sale Price" and is never read.
                    panel3.Visible = true;
                    // Lists employees whose DESG is 'Server'. Their UserID binds @stw against the
                    // order's stw column, and label3 is relabelled to match.
                    SqlDataAdapter db = new SqlDataAdapter("select UserID,Name from POS_EMP_MST Where  DESG='Server'", global.conn);
                    DataTable dtb = new DataTable();
                    db.Fill(dtb);
                    cbocashier.DataSource = dtb;
                    cbocashier.DisplayMember = "Name";
                    cbocashier.ValueMember = "UserID";
                    cbocashier.Text = "";
                    label3.Text = "Server";
                }
                ColorButton();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        private void btnposhelp_Click(object sender, EventArgs e)
        {
            // Opens a two-column help list of POS_POS_MST rows filtered by the current
            // Property_ID, and puts the returned text into the outlet box.
            cbopos.Text = global.objmain.Help_TwoColumn("POS_POS_MST", "POS_DESC", "ID", "Pos Description", "POS ID", "Point of Sale Help", 100, 700, "Property_ID='" + global.objmain.Get_PropertyId().ToString() + "'");
        }

        /// <summary>
        /// Builds the report for the chosen outlet, dates and person. Only a form titled exactly
        /// "User Wise Sale Report" takes the bill-level path; every other title falls to the item-level
        /// steward path.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set back to Default at the end of each report path.
                Cursor.Current = Cursors.WaitCursor;
                // cmd is used only by the cost-price lookup on the item path.
                SqlCommand cmd = new SqlCommand();
                if (this.Text == "User Wise Sale Report")
                {     
                    SqlDataAdapter da;
                    // Chooses one of four queries. With both boxes blank, only the date range
                    // filters the bills; a non-blank person box adds UID=@uid, and a non-blank
                    // outlet box adds POSID=@posid. Cancelled bills ('C') report a total of 0, and
                    // the sts codes are turned into words such as 'Paid'.
                    if (cbopos.Text == "")
                    {
                        if (cbocashier.Text == "")
                            da = new SqlDataAdapter("select B.POS_DESC ,DT,Bill_No,case a.sts when 'C' then 0 else tOTAL end as total ,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'Complimantary' when 'R' then 'Return' end  as STS,sHIFT,uid,tIME,disc FROM POS_bILL_trn_DATA A, POS_pos_mst B WHERE A.POSID=B.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", global.conn);
                        else
                            da = new SqlDataAdapter("select B.POS_DESC ,DT,Bill_No,case a.sts when 'C' then 0 else tOTAL end as total,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'Complimantary' when 'R' then 'Return' end  as STS,sHIFT,uid,tIME,disc FROM POS_bILL_trn_DATA A, POS_pos_mst B WHERE a.UID=@uid and A.POSID=B.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", global.conn);
                    }
                    else
                    {
                        
                        if (cbocashier.Text == "")
                            da = new SqlDataAdapter("select B.POS_DESC ,DT,Bill_No,case a.sts when 'C' then 0 else tOTAL end as total,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'Complimantary' when 'R' then 'Return' end  as STS,sHIFT,uid,tIME,disc FROM POS_bILL_trn_DATA A, POS_pos_mst B WHERE A.POSID=B.ID  and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@posid", global.conn);
                        else
                            da = new SqlDataAdapter("select B.POS_DESC ,DT,Bill_No,case a.sts when 'C' then 0 else tOTAL end as total,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'Complimantary' when 'R' then 'Return' end  as STS,sHIFT,uid,tIME,disc FROM POS_bILL_trn_DATA A, POS_pos_mst B WHERE a.UID=@uid and A.POSID=B.ID  and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@posid", global.conn);
                    
                    }
                    // These checks repeat the branch conditions above, so each parameter added
                    // here appears in the chosen SQL text. A placeholder left unbound would make
                    // Fill throw.
                    if (cbocashier.Text != "")
                        da.SelectCommand.Parameters.AddWithValue("@uid", cbocashier.SelectedValue.ToString());
                    if (cbopos.Text != "")
                        da.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    ReportDocument rpt = new ReportDocument();
                    // The Summary radio picks the summary layout; otherwise the detail layout is
                    // used, and opDetail is checked by default. Either way, the ReportDocument
                    // created above is replaced.
                    if (optSummary.Checked)
                        rpt = new RERP_CASHIER_WISE_SALE_SUMMARY();
                    else
                        rpt = new RERP_CASHIER_WSIE_SALE();
                    rpt.SetDataSource(ds);
                    // The company name and three address lines feed Subreports[0], so each layout
                    // must keep that subreport first.
                    da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    ds = new DataSet();
                    da.Fill(ds);
                    rpt.Subreports[0].SetDataSource(ds.Tables[0]);
                    // The header text is wrapped in single quotes because the formula field
                    // expects a string literal. It shows dates as dd/MM/yyyy, while the queries
                    // compare yyyy/MM/dd strings.
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Cashier Wise Sale Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    global.objmain.showReportViewer(rpt);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    SqlDataAdapter da;
                    // Uses the same four-way choice over item lines joined to their order on
                    // POSID, ORDER_NO, Property_ID and dt, with only orders whose sts is 'B'. amt
                    // is the line value after its percentage discount: quantity 2 at rate 150 with
                    // disc 10 gives 300 - 30 = 270.
                    if (cbopos.Text == "")
                        if (cbocashier.Text == "")
                            da = new SqlDataAdapter("SELECT a.Property_ID,a.POSID as [POS_CODE],a.ITEMID as [Item_Code],c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,b.Tbl,B.Stw,b.Pax,b.Time,b.dt,b.order_No FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.sts='B' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' ", global.conn);
                        else
                            da = new SqlDataAdapter("SELECT a.Property_ID,a.POSID  as [POS_CODE],a.ITEMID as [Item_Code],c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,b.Tbl,B.Stw,b.Pax,b.Time,b.dt,b.order_No FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.stw=@stw and b.sts='B' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' ", global.conn);
                    else
                        if (cbocashier.Text == "")
                            da = new SqlDataAdapter("SELECT a.Property_ID,a.POSID  as [POS_CODE],a.ITEMID as [Item_Code],c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,b.Tbl,B.Stw,b.Pax,b.Time,b.dt,b.order_No FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.sts='B' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@posid", global.conn);
                        else
                            da = new SqlDataAdapter("SELECT a.Property_ID,a.POSID  as [POS_CODE],a.ITEMID as [Item_Code],c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,b.Tbl,B.Stw,b.Pax,b.Time,b.dt,b.order_No FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.stw=@stw and b.sts='B' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@posid", global.conn);
                    // The person filter here binds @stw against the order's stw column, not @uid.
                    if (cbocashier.Text != "")
                        da.SelectCommand.Parameters.AddWithValue("@stw", cbocashier.SelectedValue.ToString());
                    if (cbopos.Text != "")
                        da.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // Cost valuation reprices the rows after the fill: amt becomes ITEM_QTY times
                    // the item's ITEM_COST, so quantity 2 at cost 80 gives 160. A row whose
                    // Item_Code matches no item keeps its discounted sale amount.
                    if (cboValuation.Text == "Cost Price")
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // The lookup key is Item_Code, the alias given to a.ITEMID. Clearing
                            // the parameters on each pass keeps only one @id bound.
                            cmd.CommandText = "select * from POS_Item_MST where  ID=@id";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@id", row["Item_Code"].ToString());
                            cmd.Connection = global.conn;
                            using (SqlDataReader rd1 = cmd.ExecuteReader())
                            {
                                if (rd1.Read())
                                {
                                    row["amt"] = Convert.ToDouble(row["ITEM_QTY"]) * Convert.ToDouble(rd1["ITEM_COST"]);
                                    ds.AcceptChanges();
                                }
                            }
                            cmd.Dispose();
                        }
                    }
                    ReportDocument rpt = new ReportDocument();
                    // The same radio choice applies here, between the two steward layouts.
                    if (optSummary.Checked)
                        rpt = new RERP_STEWARD_WISE_SALE_SUMMARY();
                    else
                        rpt = new RERP_STEWARD_WISE_SALE_REPORT();
                    // The report is bound to the dataset after any cost repricing, so it shows the
                    // replaced amt values.
                    rpt.SetDataSource(ds);
                    da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    ds = new DataSet();
                    da.Fill(ds);
                    rpt.Subreports[0].SetDataSource(ds.Tables[0]);
                    // The header uses the same quoting and date format as the cashier path, with
                    // the heading "Steward Wise".
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Steward Wise Sale Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    global.objmain.showReportViewer(rpt);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a query error or a missing subreport or formula field, ends
                // the click with only this message box.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
    }
}
