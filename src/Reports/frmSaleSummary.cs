/*
 * Lets the user pick an outlet, a date range and one of two layouts, then builds a Crystal sale
 * summary from SQL Server queries and hands it to the main form's report viewer. On load, the
 * outlet list is bound from POS_POS_MST and the range defaults to the first of the system month
 * through the system date. Non-admin users may have both pickers locked to a single day. Every
 * query runs on the shared global.conn, and a blank outlet box selects the all-outlets form of
 * each query. Both buttons get gradient backgrounds, and the form paints its own gradient and
 * border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace Restaurant.Reports
{
    public partial class frmSaleSummary : Form
    {
        public frmSaleSummary()
        {
            InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Paints a vertical gradient into a bitmap for each button. The OK colours come from the
        /// main form's settings, while Close is fixed red to dark red. Both bitmaps take btnclose's
        /// size, which matches btnok's 104 by 46 in the designer. Each Graphics and brush is
        /// disposed before the bitmap is handed to its button, so the fill is finished before the
        /// button first draws it.
        /// </summary>
        private void ColorButton()
        {
            Bitmap bmp = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics graph = Graphics.FromImage(bmp))
            {
                Rectangle ImageSize = new Rectangle(0, 0, bmp.Width, bmp.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush Linear = new System.Drawing.Drawing2D.LinearGradientBrush(ImageSize, @global.objmain.Get_btnbackcolor1(), @global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graph.FillRectangle(Linear, ImageSize);
                }
            }
            btnok.BackgroundImage = bmp;
            btnok.ForeColor = @global.objmain.Get_btnForecolor();

            //Red Button
            Bitmap bmp1 = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics graph = Graphics.FromImage(bmp1))
            {
                Rectangle ImageSize = new Rectangle(0, 0, bmp1.Width, bmp1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush Linear = new System.Drawing.Drawing2D.LinearGradientBrush(ImageSize, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graph.FillRectangle(Linear, ImageSize);
                }
            }
            btnclose.BackgroundImage = bmp1;
            btnclose.ForeColor = Color.White;
        }

        private void frmSaleSummary_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);

            // Fetches every outlet with no property filter, ordered by ID. POS_DESC is shown in
            // the box and ID becomes SelectedValue, which btnok_Click passes as @POSID.
            SqlDataAdapter da = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", global.conn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cbopos.DataSource = dt;
            cbopos.DisplayMember = "POS_DESC";
            cbopos.ValueMember = "ID";
            // Setting Text to empty on a bound combo clears the selection, so the form opens with
            // no outlet chosen. btnok_Click treats an empty Text as all outlets.
            cbopos.Text = "";

            // The first day of the business month.
            dateTimePicker1.Value = new DateTime(global.objmain.Get_SYSDATE().Year, global.objmain.Get_SYSDATE().Month, 1);
            // Example: with a system date of 15 March, the range starts as 1 March to 15 March.
            dateTimePicker2.Value = global.objmain.Get_SYSDATE();

            // Non-admin users lacking the "RD","S","AD" right get both pickers disabled, and the
            // start is pulled up to the system date, so the report covers that one day only. With
            // a system date of 15 March, both pickers show 15 March.
            if (global.objmain.Get_AdminRights() == false)
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "RD", "S", "AD") == false)
                {
                    dateTimePicker1.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    this.dateTimePicker1.Value = this.dateTimePicker2.Value;
                }
            }
            // A separate check: a non-admin who does hold that right is still locked to the single
            // day while global.ReportDateLock is true. Admins skip both checks.
            if (global.objmain.Get_AdminRights() == false)
            {
                if (global.ReportDateLock == true)
                {
                    dateTimePicker1.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    this.dateTimePicker1.Value = this.dateTimePicker2.Value;
                }
            }
            ColorButton();
        }

        private void cbopropertyid_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees key presses before its controls do.
        /// Character 27 is Escape, and it asks for confirmation before closing.
        /// </summary>
        private void frmSaleSummary_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                DialogResult res;
                res = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                    this.Close();
            }
        }

        /// <summary>
        /// Fills the client area with a top-to-bottom gradient (angle 90) between the configured
        /// form colours. LinearGradientBrush throws on an empty rectangle, for example when the
        /// client area has zero height, and the empty catch lets painting go on to the border in
        /// that case.
        /// </summary>
        private void frmSaleSummary_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90.0f))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {
            }
            // Draws a 10-pixel outset frame in ControlDarkDark on all four edges, over the
            // gradient.
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);        
        }
        /// <summary>
        /// Builds the report for the chosen format. Format 1 loads an .rpt file from disk and
        /// format 2 uses a report class. Both feed their subreports by position, so reordering the
        /// subreports in either design changes which data each one gets. Any failure, such as a
        /// closed connection, a missing report file or a bad subreport index, ends in the catch,
        /// which shows only the message.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                CrystalDecisions.CrystalReports.Engine.ReportDocument f = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                SqlDataAdapter da;
                DataSet ds = new DataSet();

                string tax1 = "", tax2 = "", tax3 = "", tax4 = "";
                SqlDataReader dr;
                SqlCommand cmd = new SqlCommand();
                // Before any figures are read, receipt rows with an empty bill number are deleted
                // from both the history and the live receipt tables. ExecuteNonQuery needs
                // global.conn to be open already. The adapters further down open a closed
                // connection themselves, but these commands do not.
                cmd.CommandText = "Delete from POS_REC_TRN_His where Bill_No=''";
                cmd.Connection = global.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Delete from POS_REC_TRN where Bill_No=''";
                cmd.Connection = global.conn;
                cmd.ExecuteNonQuery();


                // Only the first POS_Config row is read. If the table is empty, the four tax names
                // stay empty strings and the formula fields get empty quoted text.
                cmd.CommandText = "select tax1,tax2,tax3,tax4 from POS_Config";
                cmd.Connection = global.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    tax1 = dr["tax1"].ToString();
                    tax2 = dr["tax2"].ToString();
                    tax3 = dr["tax3"].ToString();
                    tax4 = dr["tax4"].ToString();

                }
                // The reader must be disposed here because the adapters below reuse the same
                // connection. A SqlConnection allows one open reader at a time unless multiple
                // active result sets are enabled.
                dr.Dispose();
                cmd.Dispose();

                // Format 1 shows four parts through rerP_SALE_SUMMARY.rpt: a bill list, payment
                // totals per settlement type, item-group totals and company details.
                if (optFormat1.Checked == true)
                {
                    // With no outlet chosen, bills are limited to the current property; with an
                    // outlet chosen, only its POSID filters them. Both ends of the date range are
                    // inclusive, and dates are written as yyyy/MM/dd text. The CASE maps sts codes
                    // B, P, C, Q and R to words, and any other code gives a null Status.
                    if (cbopos.Text == "")
                    {
                        da = new SqlDataAdapter("SELECT POS_DESC,DT,Bill_no as BillNo,case sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'Complimantary' when 'R' then 'Return' end  as Status,convert(float,Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4,convert(float,Disc) as Discount,UID,POS_DESC as POS,Roundoff,SUB_TOTAL FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.Property_ID=@Property_ID", global.conn);
                        da.SelectCommand.Parameters.AddWithValue("@Property_ID", global.objmain.getPropertyID());
                    }
                    else
                    {
                        da = new SqlDataAdapter("SELECT POS_DESC,DT,Bill_no as BillNo,case sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'Complimantary' when 'R' then 'Return' end  as Status,convert(float,Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4,convert(float,Disc) as Discount,UID,POS_DESC as POS,Roundoff,SUB_TOTAL FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@POSID", global.conn);
                        da.SelectCommand.Parameters.AddWithValue("@POSID", cbopos.SelectedValue.ToString());
                    }


                    // The bill rows become table POSSale, the main report's data source.
                    da.Fill(ds, "POSSale");

                    // The path is relative to the application's startup folder, so the RPT folder
                    // must sit beside the executable.
                    f.Load(Application.StartupPath + "/RPT/rerP_SALE_SUMMARY.rpt");

                    f.SetDataSource(ds);


                    // Company name and address lines, from every row of POS_COMP, feed subreport 2
                    // below.
                    da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet dsb = new DataSet();
                    da.Fill(dsb);


                    SqlDataAdapter da1;
                    // Payments are summed per settlement description for the current property
                    // only, as the bills above are.
                    if (cbopos.Text == "")
                        da1 = new SqlDataAdapter("Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_DATA a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.getPropertyID().ToString() + "  group by SETT_DESC", global.conn);
                    else
                    {
                        da1 = new SqlDataAdapter("Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_DATA a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.getPropertyID().ToString() + " and a.POSID=@POSID  group by SETT_DESC", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@POSID", cbopos.SelectedValue.ToString());
                    }

                    DataSet ds1 = new DataSet();
                    // Payment totals per settlement description become table Collection for
                    // subreport 0.
                    da1.Fill(ds1, "Collection");

                    SqlDataAdapter da2;
                    DataSet ds2 = new DataSet();

                    // Item totals per group exclude orders whose status is C, Q or O. Each item is
                    // joined to its order on POSID, ORDER_NO, Property_ID and dt. amt is net of
                    // the line's discount percentage: quantity 2 at rate 150 with a 10% discount
                    // gives amt 270 and Disc 30. Both forms of the query filter on the current
                    // property.
                    if (cbopos.Text == "")
                        da2 = new SqlDataAdapter("SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GRPID=e.ID and  b.sts not in('C','Q','O') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " group by Grp_Desc ", global.conn);
                    else
                    {
                        da2 = new SqlDataAdapter("SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GRPID=e.ID and  b.sts not in('C','Q','O') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " and a.POSID=@POSID group by Grp_Desc ", global.conn);
                        da2.SelectCommand.Parameters.AddWithValue("@POSID", cbopos.SelectedValue.ToString());
                    }


                    da2.Fill(ds2, "ItemList");


                    // Subreport positions for this file: 0 gets payments, 1 gets item groups and 2
                    // gets company details.
                    f.Subreports[2].SetDataSource(dsb.Tables[0]);

                    f.Subreports[0].SetDataSource(ds1.Tables[0]);
                    f.Subreports[1].SetDataSource(ds2.Tables[0]);

                    // Each value is wrapped in single quotes so the formula reads it as a string
                    // literal.
                    f.DataDefinition.FormulaFields["tax1"].Text = "'" + tax1 + "'";
                    f.DataDefinition.FormulaFields["tax2"].Text = "'" + tax2 + "'";
                    f.DataDefinition.FormulaFields["tax3"].Text = "'" + tax3 + "'";
                    f.DataDefinition.FormulaFields["tax4"].Text = "'" + tax4 + "'";
                    // The heading shows the range as dd/MM/yyyy, unlike the yyyy/MM/dd used in the
                    // queries.
                    f.DataDefinition.FormulaFields["header"].Text = "'SALE SUMMARY REPORT FROM " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " TO " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";



                    global.objmain.showReportViewer(f);
                }
                else
                {
                    // Format 2 builds its own table of caption, amount and running sequence
                    // number. It is filled in order: item groups, then taxes, then one round-off
                    // line.
                    DataTable dtr = new DataTable("sale");
                    dtr.Columns.Add("Head", typeof(string));
                    dtr.Columns.Add("Amount", typeof(double));
                    dtr.Columns.Add("Sn", typeof(int));

                    SqlDataAdapter da2;
                    DataSet ds2 = new DataSet();
                    int sn = 0;
                    // This is the same item-group total as in format 1, without the discount and
                    // tax columns.
                    if (cbopos.Text == "")
                        da2 = new SqlDataAdapter("SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GRPID=e.ID and  b.sts not in('C','Q','O') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " group by Grp_Desc ", global.conn);
                    else
                    {
                        da2 = new SqlDataAdapter("SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GRPID=e.ID and  b.sts not in('C','Q','O') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " and a.POSID=@POSID group by Grp_Desc ", global.conn);
                        da2.SelectCommand.Parameters.AddWithValue("@POSID", cbopos.SelectedValue.ToString());
                    }


                    da2.Fill(ds2, "ItemList");


                    foreach (DataRow drz in ds2.Tables[0].Rows)
                    {
                        DataRow newrow = dtr.NewRow();

                        newrow["Head"] = drz["Grp_Desc"].ToString();
                        // The amount is formatted as two-decimal text, and the typed column
                        // converts it back to double. For example, 12.5 becomes "12.50" and is
                        // stored as 12.5.
                        newrow["Amount"] = Convert.ToDouble(drz["Amt"]).ToString("0.00");
                        // sn carries on across all three loops. With three groups and two taxes,
                        // the groups get 0 to 2, the taxes 3 and 4, and Round Off 5.
                        newrow["Sn"] = sn;
                        dtr.Rows.Add(newrow);
                        sn = sn + 1;
                    }
                   
                    DataSet ds4 = new DataSet();
                    // Tax lines count only bills not cancelled, and both the bill and the tax row
                    // must fall inside the range. Like the item groups above, taxes and round-off
                    // are the current property's.
                    if (cbopos.Text == "")
                        ds4 = global.GetDataset("select sum(TaxAmt) as Amt,TaxName from POS_TAX_Trn_Data a,POS_TAXCODE b where a.TAXID=b.ID and a.Property_ID=@Property_ID and Bill_No in(Select Bill_No from POS_Bill_Trn_Data where STS<>'C' and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "') and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by TaxName", "tbl", new SqlParameter("@Property_ID", global.objmain.getPropertyID()));
                    else
                        ds4 = global.GetDataset("select sum(TaxAmt) as Amt,TaxName from POS_TAX_Trn_Data a,POS_TAXCODE b where a.POSID='"+cbopos.SelectedValue.ToString()+"' and a.TAXID=b.ID and Bill_No in(Select Bill_No from POS_Bill_Trn_Data where POSID='" + cbopos.SelectedValue.ToString() + "' and STS<>'C' and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "') and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by TaxName", "tbl");

                    // Adds one row per tax name. With an outlet chosen, both the tax rows and the
                    // bill subquery are filtered by that POSID, and no property parameter is
                    // passed.
                    foreach (DataRow drz in ds4.Tables[0].Rows)
                    {
                        DataRow newrow = dtr.NewRow();

                        newrow["Head"] = drz["TaxName"].ToString();
                        newrow["Amount"] = Convert.ToDouble(drz["Amt"]).ToString("0.00");
                        newrow["Sn"] = sn;
                        dtr.Rows.Add(newrow);
                        sn = sn + 1;
                    }

                
                    // Round off sums bills whose status is neither C nor Q. With no outlet chosen
                    // it is limited to the current property; with one chosen, only to that POSID.
                    if (cbopos.Text == "")
                    {
                        da = new SqlDataAdapter("SELECT sum(Roundoff) as amt FROM POS_BILL_TRN_DATA a where STS Not in('C','Q') and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and Property_ID=@Property_ID", global.conn);
                        da.SelectCommand.Parameters.AddWithValue("@Property_ID", global.objmain.getPropertyID());
                    }
                    else
                    {
                        da = new SqlDataAdapter("SELECT sum(Roundoff) as amt  FROM POS_BILL_TRN_DATA a where  STS Not in('C','Q') and dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@POSID", global.conn);
                        da.SelectCommand.Parameters.AddWithValue("@POSID", cbopos.SelectedValue.ToString());
                    }


                    // ds is still empty in this branch, so the round-off result lands in
                    // Tables[0]. SUM without GROUP BY returns one row even when no bills match,
                    // with a null amt that the loop turns into 0.00, so there is exactly one Round
                    // Off line.
                    da.Fill(ds, "POSSale");

                    foreach (DataRow drz in ds.Tables[0].Rows)
                    {
                        DataRow newrow = dtr.NewRow();

                        newrow["Head"] = "Round Off";
                        newrow["Amount"] = (drz["Amt"] == DBNull.Value ? 0 : Convert.ToDouble(drz["Amt"])).ToString("0.00");
                        newrow["Sn"] = sn;
                        dtr.Rows.Add(newrow);
                        sn = sn + 1;
                    }




                    // The empty ReportDocument created at the start is released and replaced by
                    // POS_SALE_SUMMARY_FORMAT2, which must derive from ReportDocument to be
                    // assigned to f.
                    f.Dispose();
                    f = new POS_SALE_SUMMARY_FORMAT2();

                    // Company details and payment totals are fetched as in format 1, with the same
                    // filters.
                    da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet dst = new DataSet();
                    da.Fill(dst);

                    SqlDataAdapter da1;
                    if (cbopos.Text == "")
                        da1 = new SqlDataAdapter("Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_DATA a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.getPropertyID().ToString() + "  group by SETT_DESC", global.conn);
                    else
                    {
                        da1 = new SqlDataAdapter("Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_DATA a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.getPropertyID().ToString() + " and a.POSID=@POSID  group by SETT_DESC", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@POSID", cbopos.SelectedValue.ToString());
                    }


                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3, "Collection");

                    string ssa = f.Subreports[1].Name;

                    // Subreport positions differ from format 1: 0 gets payments, 1 gets company
                    // details and 2 gets the built table. The range heading goes to formula field
                    // hd.
                    f.Subreports[0].SetDataSource(ds3.Tables[0]);
                    f.Subreports[1].SetDataSource(dst.Tables[0]);
                    f.Subreports[2].SetDataSource(dtr);
                    f.DataDefinition.FormulaFields["hd"].Text = "'SALE SUMMARY REPORT FROM " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " TO " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    global.objmain.showReportViewer(f);
                }

                // Restores the normal cursor after the viewer has been handed the report.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Because KeyPreview is set, Enter is caught here even when a child control holds focus.
        /// </summary>
        private void frmSaleSummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next control in tab order, like Tab. Past the last
                // control GetNextControl returns null, and focus stays where it is.
                Control c = this.GetNextControl(this.ActiveControl, true);
                if (c != null) c.Focus();
            }
        }

        private void btnposhelp_Click(object sender, EventArgs e)
        {
            // Opens a two-column lookup of POS_POS_MST limited to the current property and puts
            // the returned string into the combo's text. A returned value that matches an entry
            // selects that outlet, and an empty one clears the selection, which btnok_Click reads
            // as all outlets.
            this.cbopos.Text = global.objmain.Help_TwoColumn("POS_POS_MST", "POS_DESC", "ID", "Pos Description", "POS ID", "Point of Sale Help", 100, 700, "Property_ID='" + global.objmain.Get_PropertyId().ToString() + "'");
        }

    }
}
