/*
 * Builds and shows one Crystal report, chosen by the flag from global.objmain.Get_reportflag(),
 * for the picked date range and, where the branch supports it, an optional outlet, complimentary
 * type and item group. The Load handler has to run first: it fills the three lookup combos and
 * sets the two dates that every query reads. On OK, each branch fills a DataTable or DataSet from
 * SQL Server through global.conn, and several branches reshape rows one at a time using
 * finditemdesc and findusername. One view instead hands logon details to the report so it can
 * query the database itself. Almost every branch binds the company name and address to subreport
 * 0, sets a quoted header formula giving the range, and passes the report to
 * global.objmain.showReportViewer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;




using Restaurant.Reports;
using Restaurant;
using System.Drawing.Printing;//for printing


using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;





namespace Restaurant.Reports
{
	public partial class frmmiscellaneousreport
	{
        /// <summary>
        /// Only the designer controls are built here. The combo lists and default dates are set
        /// later by the Load handler, so anything that reads the combos must run after the form has
        /// loaded.
        /// </summary>
        public frmmiscellaneousreport()
        {
            InitializeComponent();
        }

        /// <summary>Outlets ("" = all), complimentary types and item groups to pick from; the range is the business month to date.</summary>
        private void frmmiscellaneousreport_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            // Each list is bound and then left blank. The outlet and group lists carry their ID
            // column as the value. The type list selects only Description, so its text and its
            // value are the same string, which is why the queries pass cbocomptype.Text directly.
            Fill(cbopos, "select ID,POS_DESC from POS_POS_MST order by ID", "POS_DESC");
            Fill(cbocomptype, "select Description from POS_Online_Mst where Flag='CM' order by Description", "Description");
            Fill(cbogroup, "select ID,Grp_Desc from POS_GROUP_MST order by Grp_Desc", "Grp_Desc");
            // The end date is set first because the start date is derived from it. For any end
            // date, the start becomes day 1 of the same month and year, so the default range runs
            // from the first of the month to the date from Get_SYSDATE, inclusive.
            dateTimePicker2.Value = global.objmain.Get_SYSDATE();
            dateTimePicker1.Value = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, 1);
        }

        /// <summary>
        /// Binds a lookup query to a combo. The named column is what the user sees, and the query's
        /// first column becomes SelectedValue. The table is taken from the first table that
        /// global.GetDataset returns.
        /// </summary>
        private static void Fill(ComboBox cbo, string sql, string display)
        {
            DataTable dt = global.GetDataset(sql, "tbl").Tables[0];
            cbo.DataSource = dt;
            cbo.DisplayMember = display;
            cbo.ValueMember = dt.Columns[0].ColumnName;
            // Binding a DataSource selects the first row. Clearing the text afterwards is what
            // lets every report branch treat a blank box as no filter on that field, so this line
            // must stay after the DataSource assignment.
            cbo.Text = "";
        }




        /// <summary>
        /// Builds the report named by the flag, using the radio buttons optDetail, optSummary and
        /// optitem and the two check boxes to pick the view. It reads dateTimePicker1 as the start
        /// date and dateTimePicker2 as the end date in every branch.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
           
            // Any exception from SQL, type conversion or the report engine jumps to the catch at
            // the end. The catch restores the cursor and shows the message, so a failure part way
            // through never reaches showReportViewer for that run.
            try
            {
                
                // The bar restarts at zero on each click. Branches that loop over rows raise its
                // Maximum to their row count and step Value once per row. ProgressBar rejects a
                // Value above Maximum, so each Maximum is set before its loop starts.
                progressBar1.Value = 0;
                Cursor.Current = Cursors.WaitCursor;
                // The flag is fetched again for each test, and only the first branch whose string
                // matches does any work. A flag that matches none of the tested strings produces
                // no report; the cursor is simply reset below.
                if (global.objmain.Get_reportflag() == "BILLMOD")
                {
                    // The bill-modification detail shows the saved snapshot rows from the *_MOD
                    // tables in the main report, and the same bills' current rows from the *_DATA
                    // tables in subreport 1.
                    if (optDetail.Checked == true)
                    {
                        
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        SqlCommand cmd = new SqlCommand();

                        // RERP_BILL_MODIFY is a report class compiled into the program, so this
                        // view loads nothing from the RPT folder. Its columns must match the table
                        // built below.
                        cryRpt = new RERP_BILL_MODIFY();
                        
                       
                        DataSet objds = new DataSet();
                        DataSet objds1 = new DataSet();
                        // One table serves both passes below; it is cleared between them. ncguest
                        // and sts are never written in this branch, so they stay null. Cantime and
                        // modno are written only by the snapshot pass.
                        DataTable dt1 = new DataTable("BillMod");
                        dt1.Columns.Add("DT", typeof(DateTime));
                        dt1.Columns.Add("POSdesc", typeof(string));
                        dt1.Columns.Add("orderno", typeof(string));
                        dt1.Columns.Add("tbl", typeof(string));
                        dt1.Columns.Add("ncguest", typeof(string));
                        dt1.Columns.Add("remark", typeof(string));
                        dt1.Columns.Add("itemid", typeof(int));
                        dt1.Columns.Add("itemname", typeof(string));
                        dt1.Columns.Add("itemqty", typeof(double));
                        dt1.Columns.Add("itemrate", typeof(double));
                        dt1.Columns.Add("sn", typeof(int));
                        dt1.Columns.Add("uid", typeof(string));
                        dt1.Columns.Add("time", typeof(string));
                        dt1.Columns.Add("Cantime", typeof(string));
                        dt1.Columns.Add("stw", typeof(string));
                        dt1.Columns.Add("BillNo", typeof(string));
                        dt1.Columns.Add("sts", typeof(string));
                        dt1.Columns.Add("Auid", typeof(string));
                        dt1.Columns.Add("modno", typeof(int));
                        dt1.Columns.Add("disc", typeof(double));
                        dt1.Columns.Add("BillAmount", typeof(double));
                        dt1.Columns.Add("Discount", typeof(double));

                     

                        SqlDataAdapter cmd1;
                        // A blank outlet box selects the all-outlets query. Otherwise the outlet
                        // ID from SelectedValue goes in as the @pos parameter, and the query text
                        // is otherwise the same.
                        if (cbopos.Text == "")
                        {
                            // Joins each modification snapshot of a bill (e) to its saved orders
                            // (a), the item lines of the same snapshot (a.SNO=b.SN) and the outlet
                            // master (c). The date test is on the order date, with both ends
                            // inclusive, using the pickers formatted as yyyy/MM/dd.
                            cmd1 = new SqlDataAdapter("Select e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,c.POS_DESC,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,e.SNO,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No from POS_BILL_TRN_MOD e,POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c where e.Bill_No=a.Bill_No and e.DT=a.DT and a.Bill_No=b.Bill_No and e.POSID=a.posid and  a.POSID=c.ID and a.Bill_No is not null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.SNO=b.SN and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", global.conn);
                        }
                        else
                        {
                            // The same join as the all-outlets query, with the extra condition
                            // a.POSID=@pos. The parameter is added on the next line, before Fill
                            // runs.
                            cmd1 = new SqlDataAdapter("Select  e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,c.POS_DESC,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,e.SNO,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No  from POS_BILL_TRN_MOD e,POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c  where  e.Bill_No=a.Bill_No and e.DT=a.DT and e.POSID=a.posid and a.Bill_No=b.Bill_No and  a.POSID=c.ID and  a.Bill_No is not null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.SNO=b.SN and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@pos", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        // Filling an empty DataSet makes OLD its first table, which is why
                        // Tables[0] is used for these rows just below.
                        cmd1.Fill(objds, "OLD");
                        // Maximum is raised only when there are rows. With an empty result the bar
                        // keeps its earlier Maximum, and the loop does not step it.
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                            DataRow dr = dt1.NewRow();
                            // DataRow column names are matched without regard to case, so dt,
                            // posdesc and the other lower-case keys fill DT, POSdesc and so on.
                            // They also read Pos_Desc and Order_No from the query.
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["posdesc"] = row["pos_desc"].ToString();
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["itemid"] = row["Itemid"].ToString();
                            // This makes one or two extra queries per row. The deviation entry is
                            // keyed by the line's outlet, order number, line number and item, all
                            // taken from the current row.
                            dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                            // Values are written as text and converted by the typed columns. For
                            // example, "2" becomes the double 2 in itemqty. A value that cannot be
                            // converted throws and ends the run in the catch.
                            dr["itemqty"] = row["Item_Qty"].ToString();
                            dr["itemrate"] = row["Item_Rate"].ToString();
                            dr["sn"] = row["s_no"].ToString();
                            // In this pass uid and Auid keep the raw stored ids. The current-rows
                            // pass below turns them into names with findusername.
                            dr["uid"] = row["uid"].ToString();
                            // Only hours and minutes are kept. For example, a stored time of
                            // 14:05:33 shows as 14:05. A null Time or DV_Time throws in
                            // Convert.ToDateTime and ends the run in the catch.
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            dr["stw"] = row["stw"].ToString();
                            dr["Cantime"] = Convert.ToDateTime(row["DV_Time"]).ToString("HH:mm");
                            dr["Auid"] = row["Auid"].ToString();
                            // modno carries e.SNO, the number of the modification snapshot that
                            // the row belongs to.
                            dr["modno"] = row["SNO"].ToString();
                            dr["disc"] = row["ITEM_DISC"].ToString();
                            dr["BillNo"] = row["Bill_No"].ToString();
                            dr["BillAmount"] = row["Total"].ToString();
                            dr["Discount"] = row["DISC"].ToString();

                            dt1.Rows.Add(dr);
                        }
                        // The snapshot rows are bound to the main report before the table is
                        // cleared and refilled with the current rows for subreport 1. Keep this
                        // order if the two passes are rearranged.
                        cryRpt.SetDataSource(dt1);
                        // Only the rows are removed. The column set stays, so the second pass
                        // writes into the same schema.
                        dt1.Rows.Clear();
                        
                        
                        // Reset so the second pass counts from zero against its own Maximum.
                        progressBar1.Value = 0;
                        
                        
                        

                        if (cbopos.Text == "")
                        {
                            // Current bill, order and item rows for each bill number that has a
                            // snapshot in the range. The outlet master is not joined, so posdesc
                            // stays empty in these rows. The IN list matches on bill number and
                            // date only.
                            cmd1 = new SqlDataAdapter("Select   e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No  from POS_BILL_TRN_DATA e,POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where e.dt=a.dt and e.posid=a.posid and e.Bill_no=a.Bill_No  and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Bill_No in(Select Bill_No from POS_Bill_Trn_Mod where dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  )", global.conn);
                        }
                        else
                        {
                            // The one-outlet variant also limits the IN list to @pos. The same
                            // parameter name appears twice in the text, and one AddWithValue
                            // supplies both.
                            cmd1 = new SqlDataAdapter("Select   e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No  from POS_BILL_TRN_DATA e, POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where e.dt=a.dt and e.posid=a.posid and e.Bill_no=a.Bill_No and  a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Bill_No in(Select Bill_No from POS_Bill_Trn_Mod where POSID=@pos and dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' )", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }



                        // Allows two minutes instead of SqlCommand's default of 30 seconds, for
                        // the wider join and its subquery.
                        cmd1.SelectCommand.CommandTimeout = 120;
                        
                        // Named New, so it becomes a second table in objds while the snapshot rows
                        // stay in the first.
                        cmd1.Fill(objds, "New"); 
                        // The Maximum is taken from the New table's row count; the OLD rows still
                        // sit in objds.
                        if (objds.Tables["New"].Rows.Count > 0)  progressBar1.Maximum = objds.Tables["New"].Rows.Count;
                        foreach (DataRow row in objds.Tables["New"].Rows)
                        {progressBar1.Value= progressBar1.Value+1;
                            DataRow dr = dt1.NewRow();
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["itemid"] = row["Itemid"].ToString();
                            dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                            dr["itemqty"] = row["Item_Qty"].ToString();
                            dr["itemrate"] = row["Item_Rate"].ToString();
                            dr["sn"] = row["s_no"].ToString();
                            // Here both user ids are turned into names. findusername returns the
                            // id itself when there is no matching user or the name is null.
                            dr["uid"] = findusername(row["uid"].ToString());
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            dr["stw"] = row["stw"].ToString();
                            dr["Auid"] = findusername(row["Auid"].ToString());
                            dr["disc"] = row["ITEM_DISC"].ToString();
                            dr["BillNo"] = row["Bill_No"].ToString();
                            dr["BillAmount"] = row["Total"].ToString();
                            dr["Discount"] = row["DISC"].ToString();

                            dt1.Rows.Add(dr);
                        }

                        
                        // The company name and three address lines for the header subreport.
                        DataSet objdsCompany = new DataSet();
                        objdsCompany = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        // This runs the report query again and adds its rows to the company set as
                        // a further table. Subreport 0 still reads the set's first table.
                        cmd1.Fill(objdsCompany);
                        // Subreport indexes follow the report design: index 0 takes the company
                        // rows and index 1 the current bill rows built above.
                        cryRpt.Subreports[0].SetDataSource(objdsCompany.Tables[0]);
                        cryRpt.Subreports[1].SetDataSource(dt1);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        // Formula text must be a Crystal string literal, hence the single quotes.
                        // The dates print as dd/MM/yyyy here, while the SQL used yyyy/MM/dd.
                        hd.Text = "'Bill Modification Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";


                        // The viewer is opened only after every data source and formula is set.
                        global.objmain.showReportViewer(cryRpt);
                        
                    }
                    else if (optitem.Checked == true)
                    {
                        // The item log view lets the report read its own data. Only the four tax
                        // labels are fetched here, and they stay empty strings if POS_Config
                        // returns no row.
                        string tx1 = "";
                        string tx2 = "";
                        string tx3 = "";
                        string tx4 = "";

                        SqlCommand cmd;
                        cmd = new SqlCommand();
                        cmd.CommandText = "select tax1,tax2,tax3,tax4 from POS_Config";
                        cmd.Connection = global.conn;
                        SqlDataReader dr;
                        // ExecuteReader, unlike an adapter's Fill, does not open the connection
                        // itself, so global.conn must already be open when this runs.
                        dr = cmd.ExecuteReader();
                        // Only the first config row is read; any further rows are ignored.
                        if (dr.Read())
                        {
                            tx1 = dr["tax1"].ToString();
                            tx2 = dr["tax2"].ToString();
                            tx3 = dr["tax3"].ToString();
                            tx4 = dr["tax4"].ToString();

                        }
                        // The reader is disposed before any other command runs on global.conn. A
                        // connection without multiple active result sets cannot run a new command
                        // while a reader is still open on it.
                        dr.Dispose();
                        cmd.Dispose();


                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // POS_BILL_MOD_LOG is a compiled report class that queries the database
                        // through its own tables rather than taking a DataSet.
                        cryRpt = new POS_BILL_MOD_LOG();
                        // The logon details come from the main form. The company code serves as
                        // the database name, together with the SQL user, password and server name.
                        ConnectionInfo crConnectionInfo = new ConnectionInfo();
                        crConnectionInfo.DatabaseName = global.objmain.getCompCode();
                        crConnectionInfo.UserID = global.objmain.getSqlUid();
                        crConnectionInfo.Password = global.objmain.getSqlpwd();
                        crConnectionInfo.ServerName = global.objmain.getServerName();
                        TableLogOnInfo myTableLogonInfo = new TableLogOnInfo();
                        Tables CrTables;
                        CrTables = cryRpt.Database.Tables;
                        // The logon is applied to every table of the main report. Otherwise each
                        // table would keep the connection stored in the report design.
                        foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in CrTables)
                        {
                            myTableLogonInfo = myTable.LogOnInfo;
                            myTableLogonInfo.ConnectionInfo = crConnectionInfo;

                            myTable.ApplyLogOnInfo(myTableLogonInfo);
                        }
                        // Subreport 0 has its own table list, so it needs the same logon
                        // separately.
                        CrTables = cryRpt.Subreports[0].Database.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in CrTables)
                        {
                            myTableLogonInfo = myTable.LogOnInfo;
                            myTableLogonInfo.ConnectionInfo = crConnectionInfo;

                            myTable.ApplyLogOnInfo(myTableLogonInfo);
                        }

                        // The date filter goes into the record selection formula, which the report
                        // applies to its own query. cdate turns the yyyy/MM/dd text into a date,
                        // and both ends are inclusive.
                        if (cbopos.Text == "")
                        {
                            cryRpt.RecordSelectionFormula = "{Pos_bill_trn_mod.DT}>=cdate('" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') and {pos_bill_trn_mod.DT}<=cdate('" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')";
                        }
                        else
                        {
                            // Here the outlet ID is compared as quoted text inside the formula,
                            // rather than through the @pos parameter used by the SQL branches.
                            cryRpt.RecordSelectionFormula = "{pos_bill_Trn_Mod.POSID}='" + cbopos.SelectedValue.ToString() + "' and {POS_Bill_Trn_Mod.DT}>=cdate('" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') and {POS_Bill_Trn_Mod.DT}<=cdate('" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')";
                        }
                        // This report names its header formula hd rather than header, so the key
                        // must match its design.
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["hd"];
                        hd.Text = "'Bill Modification Log From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " To " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        // The four tax labels from POS_Config are passed as quoted text formulas,
                        // in the order tax1 to tax4.
                        cryRpt.DataDefinition.FormulaFields["tax1"].Text = "'" + tx1 + "'";
                        cryRpt.DataDefinition.FormulaFields["tax2"].Text = "'" + tx2 + "'";
                        cryRpt.DataDefinition.FormulaFields["tax3"].Text = "'" + tx3 + "'";
                        cryRpt.DataDefinition.FormulaFields["tax4"].Text = "'" + tx4 + "'";

                        global.objmain.showReportViewer(cryRpt);
                    }
                    else
                    {
                        // The summary gives one line per modified bill, comparing its first
                        // snapshot (SNO=1) with the bill's current row.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The layout is loaded from the RPT folder under the program's start-up
                        // path, so that file must exist there at run time.
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_BILL_MODIFY_Sum.rpt");
                       
                        // Only bill-level columns are needed: the header fields, the two user
                        // columns and the amounts before and after the change.
                        DataTable dt1 = new DataTable("BillModSummary");
                        dt1.Columns.Add("DT", typeof(DateTime));
                        dt1.Columns.Add("POSdesc", typeof(string));
                        dt1.Columns.Add("BillNo", typeof(string));
                        dt1.Columns.Add("tbl", typeof(string));
                        dt1.Columns.Add("remark", typeof(string));
                        dt1.Columns.Add("uid", typeof(string));
                        dt1.Columns.Add("time", typeof(string));
                        dt1.Columns.Add("Cantime", typeof(string));
                        dt1.Columns.Add("stw", typeof(string));
                        dt1.Columns.Add("Auid", typeof(string));
                        dt1.Columns.Add("PrevAmount", typeof(double));
                        dt1.Columns.Add("CurrAmount", typeof(double));


                        DataSet objds = new DataSet();
                        DataSet objds1 = new DataSet();
                        
                    

                        if (cbopos.Text == "")
                        {
                            // select * joins the snapshot rows to the outlet master, so POS_DESC
                            // arrives from the master next to every snapshot column.
                            objds = global.GetDataset("select * from POS_BILL_TRN_MOD a, POS_POS_MST b where a.SNO=1 and a.POSID=b.ID and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                        }
                        else
                        {
                            // In this variant the outlet ID is placed in the text as a quoted
                            // literal rather than passed as a parameter.
                            objds = global.GetDataset("select * from POS_BILL_TRN_MOD a, POS_POS_MST b where  a.SNO=1 and a.POSID=b.ID and a.POSID='" + cbopos.SelectedValue.ToString() + "' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                        }
                       
                        // One query per snapshot bill finds its current row by bill number, date
                        // and outlet. The snapshot date is reformatted to yyyy/MM/dd for the
                        // comparison.
                        foreach (DataRow drow in objds.Tables[0].Rows)
                        {
                            objds1 = global.GetDataset("select * from POS_BILL_TRN_DATA where Bill_No='" + drow["Bill_No"].ToString() + "' and DT='" + Convert.ToDateTime(drow["DT"]).ToString("yyyy/MM/dd") + "' and POSID='" + drow["POSID"].ToString() + "'", "tbls");
                            // A snapshot bill with no current row matches nothing here, so it adds
                            // no line to the summary.
                            foreach (DataRow drow1 in objds1.Tables[0].Rows)
                            {
                                DataRow dr = dt1.NewRow();
                                dr["dt"] = Convert.ToDateTime(drow["DT"]);
                                dr["posdesc"] = drow["POS_DESC"].ToString();
                                dr["BillNo"] = drow["Bill_No"].ToString();
                                dr["tbl"] = drow["tbl"].ToString();
                                dr["remark"] = drow1["Remark"].ToString();
                                // The time is taken from the snapshot row, while the remark and
                                // the cancel time come from the current row.
                                dr["time"]= Convert.ToDateTime(drow["time"]).ToString("HH:mm");
                                // Cantime is set only when the current row has a DV_time.
                                // Otherwise it stays null, and the conversion is never attempted.
                                if (drow1["DV_time"].ToString() != "")
                                {
                                    dr["Cantime"] = Convert.ToDateTime(drow1["DV_time"]).ToString("HH:mm");
                                }
                                dr["stw"] = drow["stw"].ToString();
                                // uid is taken from the snapshot and Auid from the current row,
                                // and both are turned into names.
                                dr["uid"] = findusername(drow["uid"].ToString());
                                dr["Auid"] = findusername(drow1["Auid"].ToString());
                                // Example: a bill first saved at 500 that now stands at 450 gives
                                // PrevAmount 500 and CurrAmount 450.
                                dr["PrevAmount"] = Convert.ToDouble(drow["Total"]);
                                dr["CurrAmount"] = Convert.ToDouble(drow1["Total"]);
                                dt1.Rows.Add(dr);
                            }
                        }
                        // The main report takes the built table, and subreport 0 takes the company
                        // rows.
                        cryRpt.SetDataSource(dt1);
                        DataSet objds2 = new DataSet();
                        objds2 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cryRpt.Subreports[0].SetDataSource(objds2.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Bill Modification Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }

                }
                else if (global.objmain.Get_reportflag() == "ORDMOD")
                {
                    // The KOT modification branch covers only orders that never reached a bill.
                    // Every query below requires Bill_No to be null.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();

                    DataSet objds = new DataSet();
                    DataSet objds1 = new DataSet();
                    // The column set is shared by both views. The summary writes only dt, orderno,
                    // remark, item fields, times and Auid, so the rest stay null.
                    DataTable dt1 = new DataTable("OrderMod");
                    dt1.Columns.Add("DT", typeof(DateTime));
                    dt1.Columns.Add("POSdesc", typeof(string));
                    dt1.Columns.Add("orderno", typeof(string));
                    dt1.Columns.Add("tbl", typeof(string));
                    dt1.Columns.Add("ncguest", typeof(string));
                    dt1.Columns.Add("remark", typeof(string));
                    dt1.Columns.Add("itemid", typeof(int));
                    dt1.Columns.Add("itemname", typeof(string));
                    dt1.Columns.Add("itemqty", typeof(double));
                    dt1.Columns.Add("itemrate", typeof(double));
                    dt1.Columns.Add("sn", typeof(int));
                    dt1.Columns.Add("uid", typeof(string));
                    dt1.Columns.Add("time", typeof(string));
                    dt1.Columns.Add("Cantime", typeof(string));
                    dt1.Columns.Add("stw", typeof(string));
                    dt1.Columns.Add("BillNo", typeof(string));
                    dt1.Columns.Add("sts", typeof(string));
                    dt1.Columns.Add("Auid", typeof(string));
                    dt1.Columns.Add("modno", typeof(int));
                    dt1.Columns.Add("disc", typeof(double));

                    // The summary lists only item lines whose current quantity fell below the
                    // quantity recorded in the order's lowest-numbered unbilled snapshot.
                    if (optSummary.Checked == true)
                    {
                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // Picks each order's lowest snapshot (minimum c.SNO and a.SN) and
                            // subtracts its quantity from the current line for the same item,
                            // treating a missing current line as 0. Example: snapshot 3 and
                            // current 1 give -2; a line removed entirely gives 0-3=-3.
                            cmd1 = new SqlDataAdapter("select a.order_no,a.ITEMID,isnull((b.ITEM_QTY),0)-isnull((a.Item_Qty),0) as qty,c.Remark,c.Auid,c.dv_time,c.time,c.dt,c.posid,a.s_no from POS_ORDER_TRN_MOD c,POS_ITEM_TRN_MOD a left outer join POS_ITEM_TRN_DATA b on a.ORDER_NO =b.ORDER_NO and a.POSID =b.POSID and a.DT =b.dt and a.ITEMID =b.ITEMID where c.order_No=a.Order_No and c.POSID=a.POSID and c.dt=a.dt and c.bill_no is null and a.Bill_No is Null  and c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.SNO=(select MIN(sno) from POS_ORDER_TRN_MOD g where g.POSID =a.POSID and a.ORDER_NO =g.ORDER_NO and a.DT=g.dt and g.Bill_No is Null) and a.SN=(select MIN(sn) from POS_ITEM_TRN_MOD f where a.DT=f.DT and a.POSID =f.POSID and a.ORDER_NO =f.ORDER_NO and f.Bill_No is Null)", global.conn);
                        }
                        else
                        {
                            // The same query as the all-outlets one, restricted to c.POSID=@pos.
                            // The parameter is added before Fill.
                            cmd1 = new SqlDataAdapter("select a.order_no,a.ITEMID,isnull((b.ITEM_QTY),0)-isnull((a.Item_Qty),0) as qty,c.Remark,c.AUId,c.dv_time,c.time,c.dt,c.posid,a.s_no from POS_ORDER_TRN_MOD c,POS_ITEM_TRN_MOD a left outer join POS_ITEM_TRN_DATA b on a.ORDER_NO =b.ORDER_NO and a.POSID =b.POSID and a.DT =b.dt and a.ITEMID =b.ITEMID where c.order_No=a.Order_No and c.POSID=a.POSID and c.dt=a.dt and c.bill_no is null and a.Bill_No is Null  and c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.POSID=@pos and c.SNO=(select MIN(sno) from POS_ORDER_TRN_MOD g where g.POSID =a.POSID and a.ORDER_NO =g.ORDER_NO and a.DT=g.dt and g.Bill_No is Null) and a.SN=(select MIN(sn) from POS_ITEM_TRN_MOD f where a.DT=f.DT and a.POSID =f.POSID and a.ORDER_NO =f.ORDER_NO and f.Bill_No is Null)", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "ORDMOD");
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {
                            // Only negative differences are kept, so lines that stayed the same or
                            // grew drop out.
                            if (Convert.ToDouble(row["qty"]) < 0)
                            {
                                DataRow dr = dt1.NewRow();
                                dr["dt"] = Convert.ToDateTime(row["dt"]);
                                dr["orderno"] = row["order_No"].ToString();
                                dr["remark"] = row["remark"].ToString();
                                dr["itemid"] = row["Itemid"].ToString();
                                dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                                // itemqty holds the negative difference, not the ordered quantity.
                                // For example, it is -2 when 3 were ordered and 1 remains.
                                dr["itemqty"] = row["qty"].ToString();
                                dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                                dr["Cantime"] = Convert.ToDateTime(row["DV_Time"]).ToString("HH:mm");
                                dr["Auid"] = findusername(row["Auid"].ToString());
                                dt1.Rows.Add(dr);
                            }
                        }
                        // The layout is loaded after the rows are built. Its file name includes a
                        // space and a hyphen and must match the file on disk exactly.
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_ORDER_MODIFY -Deleted.rpt");
                        cryRpt.SetDataSource(dt1);
                        DataSet objds1a = new DataSet();
                        objds1a = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(objds1a);
                        cryRpt.Subreports[0].SetDataSource(objds1a.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];

                        hd.Text = "'KOT Modification Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    }
                    else
                    {
                        // The detail mirrors the bill-modification detail: snapshot rows go to the
                        // main report, and the current rows of the same orders go to subreport 1.
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_ORDER_MODIFY.rpt");
                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // Snapshot orders joined to the item lines of the same snapshot
                            // (a.SNO=b.SN), with both unbilled, and the outlet name from c. select
                            // * brings every column of the three tables.
                            cmd1 = new SqlDataAdapter("Select * from POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c where a.POSID=c.ID and a.Bill_No is null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.SNO=b.SN and a.Bill_No is null  and B.Bill_No is Null and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", global.conn);
                        }
                        else
                        {
                            // The one-outlet variant also keeps only snapshot orders with STS 'O'.
                            // The all-outlets query has no status filter.
                            cmd1 = new SqlDataAdapter("Select * from POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c  where a.POSID=c.ID and  a.Bill_No is null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No  and a.SNO=b.SN and a.Bill_No is Null and B.Bill_No is Null and a.STS='O' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@pos", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.Fill(objds, "OLD");
                        // Maximum is one above the row count, so the bar stops one step short of
                        // full.
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count+1;
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {progressBar1.Value = progressBar1.Value + 1;
                            DataRow dr = dt1.NewRow();
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["posdesc"] = row["pos_desc"].ToString();
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["itemid"] = row["Itemid"].ToString();
                            dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                            dr["itemqty"] = row["Item_Qty"].ToString();
                            dr["itemrate"] = row["Item_Rate"].ToString();
                            dr["sn"] = row["s_no"].ToString();
                            dr["uid"] = findusername(row["uid"].ToString());
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            dr["stw"] = row["stw"].ToString();
                            dr["Cantime"] = Convert.ToDateTime(row["DV_Time"]).ToString("HH:mm");
                            dr["Auid"] = findusername(row["Auid"].ToString());
                            dr["modno"] = row["SNO"].ToString();
                            dr["disc"] = row["ITEM_DISC"].ToString();
                            // sts carries the snapshot order's status to the report.
                            dr["sts"] = row["sts"].ToString();
                            dt1.Rows.Add(dr);
                        }
                        // Bound before the table is cleared and reused for the current rows, as in
                        // the bill view.
                        cryRpt.SetDataSource(dt1);
                        progressBar1.Value = 0;
                        dt1.Rows.Clear();

                        if (cbopos.Text == "")
                        {
                            // Current order and item rows for every order number that has an
                            // unbilled snapshot in the range. There is no outlet join, so posdesc
                            // stays empty here.
                            cmd1 = new SqlDataAdapter("Select * from POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Order_No in(Select order_No from POS_Order_Trn_Mod where dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and Bill_No is null  )", global.conn);
                        }
                        else
                        {
                            // The IN list is also limited to @pos. One parameter value serves both
                            // places the name appears.
                            cmd1 = new SqlDataAdapter("Select * from POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Order_No in(Select order_No from POS_Order_Trn_Mod where POSID=@pos and dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and Bill_No is null)", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "New");
                        if (objds.Tables["New"].Rows.Count > 0) progressBar1.Maximum = objds.Tables["New"].Rows.Count+1;
                        foreach (DataRow row in objds.Tables["New"].Rows)
                        {progressBar1.Value= progressBar1.Value + 1;
                            DataRow dr = dt1.NewRow();
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["itemid"] = row["Itemid"].ToString();
                            dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                            dr["itemqty"] = row["Item_Qty"].ToString();
                            dr["itemrate"] = row["Item_Rate"].ToString();
                            dr["sn"] = row["s_no"].ToString();
                            dr["uid"] = findusername(row["uid"].ToString());
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            // The current rows take Item_Disc and sts but leave stw, Cantime, Auid
                            // and modno empty.
                            dr["disc"] = row["Item_Disc"].ToString();
                            dr["sts"] = row["sts"].ToString();
                            dt1.Rows.Add(dr);
                        }


                        DataSet objds1a = new DataSet();
                        objds1a = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(objds1a);
                        cryRpt.Subreports[0].SetDataSource(objds1a.Tables[0]);
                        // Subreport 1 receives the current rows built above.
                        cryRpt.Subreports[1].SetDataSource(dt1);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'KOT Modification Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    }
                    // Shown once here for both views, after whichever branch ran has bound its
                    // data.
                    global.objmain.showReportViewer(cryRpt);
                }
                else if (global.objmain.Get_reportflag() == "ORDREG")
                {
                    // The order register lists every order in the range with its item lines from
                    // the current tables, in either a detail or a summary layout.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();

                    DataSet objds = new DataSet();
                    DataSet dscomp = new DataSet();
                    // The column set is shared by both layouts. ncguest and Cantime are never
                    // written in this branch, so they stay null.
                    DataTable dt = new DataTable("Orderreg");
                    dt.Columns.Add("DT", typeof(DateTime));
                    dt.Columns.Add("POSdesc", typeof(string));
                    dt.Columns.Add("orderno", typeof(string));
                    dt.Columns.Add("tbl", typeof(string));
                    dt.Columns.Add("ncguest", typeof(string));
                    dt.Columns.Add("remark", typeof(string));
                    dt.Columns.Add("itemid", typeof(int));
                    dt.Columns.Add("itemname", typeof(string));
                    dt.Columns.Add("itemqty", typeof(double));
                    dt.Columns.Add("itemrate", typeof(double));
                    dt.Columns.Add("sn", typeof(int));
                    dt.Columns.Add("uid", typeof(string));
                    dt.Columns.Add("time", typeof(string));
                    dt.Columns.Add("Cantime", typeof(string));
                    dt.Columns.Add("stw", typeof(string));
                    dt.Columns.Add("BillNo", typeof(string));
                    dt.Columns.Add("sts", typeof(string));

                    // Detail and summary run the same query; both skip orders with no item lines.
                    if (optDetail.Checked == true)
                    {
                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // The left joins keep every order row even when item or outlet rows
                            // are absent. A missing outlet leaves pos_desc empty, and the rows
                            // come sorted by order number.
                            cmd1 = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by Order_No", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt  left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.POSID=@pos order by Order_No", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "ORDREG");

                        // Maximum counts every fetched row, including those the loop skips.
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                       
                        
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {
                            // The bar steps for every fetched row, skipped ones included, so it
                            // reaches its Maximum.
                            progressBar1.Value = progressBar1.Value + 1;
                            if (row["Itemid"].ToString() != "")
                            {
                                DataRow dr = dt.NewRow();
                                dr["dt"] = Convert.ToDateTime(row["dt"]);
                                dr["posdesc"] = row["pos_desc"].ToString();
                                dr["orderno"] = row["order_No"].ToString();
                                dr["tbl"] = row["tbl"].ToString();
                                dr["remark"] = row["remark"].ToString();
                                // itemid gets text that the int column converts. The empty check
                                // above keeps blanks away from this conversion.
                                dr["itemid"] = row["Itemid"].ToString();
                                dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                                dr["itemqty"] = row["Qty"].ToString();
                                dr["itemrate"] = row["Item_Rate"].ToString();
                                dr["sn"] = row["s_no"].ToString();
                                dr["uid"] = findusername(row["uid"].ToString());
                                dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                                dr["stw"] = row["stw"].ToString();
                                dr["BillNO"] = row["Bill_No"].ToString();
                                dr["sts"] = row["sts"].ToString();
                                dt.Rows.Add(dr);
                            }
                        }
                        // The layout class is created after the rows are ready. The detail and
                        // summary layouts differ only in this class and their header text.
                        cryRpt = new RERP_Order_Register_Detail();

                        

                        cryRpt.SetDataSource(dt);
                        DataSet objdsCompany = new DataSet();
                        objdsCompany = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(objdsCompany);
                        cryRpt.Subreports[0].SetDataSource(objdsCompany.Tables[0]);
                        // This report's header formula is named hd.
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["hd"];
                        hd.Text = "'KOT Register Detail Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    }
                    else
                    {
                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            cmd1 = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by Order_No", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt  left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.POSID=@pos order by Order_No", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "ORDREG");

                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                       
                        foreach (DataRow row in objds.Tables[0].Rows)
                        { progressBar1.Value = progressBar1.Value + 1;
                            // The same empty-item filter as the detail loop, written as an early
                            // continue.
                            if (row["Itemid"].ToString() == "") continue;
                            DataRow dr = dt.NewRow();
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["posdesc"] = row["pos_desc"].ToString();
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["itemid"] = row["Itemid"].ToString();
                            dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                            dr["itemqty"] = row["Qty"].ToString();
                            dr["itemrate"] = row["Item_Rate"].ToString();
                            dr["sn"] = row["s_no"].ToString();
                            dr["uid"] = findusername(row["uid"].ToString());
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            dr["stw"] = row["stw"].ToString();
                            dr["BillNO"] = row["Bill_No"].ToString();
                            dr["sts"] = row["sts"].ToString();
                            dt.Rows.Add(dr);
                        }

                        // The summary layout class, bound to rows built exactly as in the detail
                        // view.
                        cryRpt = new RERP_Order_Register_Summary();

                       

                        cryRpt.SetDataSource(dt);
                        DataSet objdsCompany = new DataSet();
                        objdsCompany = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(objdsCompany);
                        cryRpt.Subreports[0].SetDataSource(objdsCompany.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["hd"];
                        hd.Text = "'KOT Register Summary Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    }
                    // Shown once for either layout, after its data and header are set.
                    global.objmain.showReportViewer(cryRpt);
                }
                
                else if (global.objmain.Get_reportflag() == "TBLTR")
                {
                    // Table transfers: each move of a table from one outlet and table to another,
                    // read straight into a DataSet with no row-by-row work.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_TBL_Transfer.rpt"); 
                    
                    DataSet objds = new DataSet();
                    DataSet dscomp = new DataSet();
                    
                    
                    SqlDataAdapter cmd1;
                    // The outlet master is joined twice, once for the source outlet and once for
                    // the target. The adapter gives the second POS_DESC column a numeric suffix so
                    // both survive. This report filters on dates only, not on the outlet box.
                    cmd1 = new SqlDataAdapter("SELECT b.POS_DESC,c.POS_DESC,a.from_Tbl,a.to_Tbl,a.REF_NO,a.DT,a.Time,a.UID FROM POS_TBL_TRANSFER a,POS_POS_MST b,POS_POS_MST c where a.From_POS=b.ID and a.TO_POS=c.ID and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'", global.conn);
                    cmd1.Fill(objds, "TblTransfer");
                    // The whole DataSet is passed, carrying its single table named TblTransfer.
                    cryRpt.SetDataSource(objds);
                    dscomp = new DataSet();
                    dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                    cmd1.Fill(dscomp);
                    cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                    FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                    // The dates are run through Convert.ToDateTime only to format them. The picker
                    // values are already DateTime.
                    hd.Text = "'Table Transfer Report from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";

                    global.objmain.showReportViewer(cryRpt);
                }
                else if (global.objmain.Get_reportflag() == "COMP")
                {
                    // The NC branch counts only orders with status 'Q'. Outlet, complimentary type
                    // and item group are each optional filters.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    string tx1 = "";
                    string tx2 = "";
                    string tx3 = "";
                    // The consolidated option takes precedence over the cost-price box and the
                    // view radio buttons. Both of its paths return before the code below.
                    if (chkconsolidatedsummary.Checked == true)
                    {
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        SqlDataAdapter cmd1;
                        
                        // With Detail checked, consolidated amounts are also split by item group
                        // (GRP_DESC). Otherwise they are split only by outlet and guest type.
                        if (optDetail.Checked == true)
                        {
                            cryRpt = new RERP_COMP_REPORT_CONSOLIDATED_Detail();
                            // Eight query variants cover every mix of the three optional filters:
                            // outlet, then type, then group, where a blank box means no filter.
                            // Each else without braces pairs with the nearest if that has no else
                            // yet.
                            if (cbopos.Text == "")
                                if (cbocomptype.Text == "")
                                    if (cbogroup.Text == "")
                                    {
                                        // Amt sums rate times quantity over the item lines for
                                        // each outlet, Comp_Guest and group. Example: lines of 2 x
                                        // 50 and 1 x 80 in one group give Amt 180.
                                        cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                                    }
                                    else
                                    {
                                        // The group filter uses the item line's own group ID
                                        // (c.GRPID), through the join to POS_GROUP_MST.
                                        cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.ID=@grp group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                                    }
                                else
                                    if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest=@comptype and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest=@comptype and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.ID=@grp group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                                }
                            else
                                if (cbocomptype.Text == "")
                                if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos   and d.ID=@grp group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                                }
                            else
                                if (cbogroup.Text == "")
                            {
                                cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Comp_Guest=@comptype group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                            }
                            else
                            {
                                cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Comp_Guest=@comptype   and d.ID=@grp group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
                            }
                            // Parameters are added only for filters in use, matching the variant
                            // chosen above. A query that names a parameter which was never added
                            // fails when it runs.
                            if (cbopos.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                            // The type is passed as the shown text, which is also this list's
                            // value.
                            if (cbocomptype.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@comptype", cbocomptype.Text);
                            // Convert.ToString turns a null SelectedValue into an empty string
                            // instead of throwing.
                            if (cbogroup.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@grp", Convert.ToString(cbogroup.SelectedValue));
                            cmd1.Fill(objds, "CompReportdetail");
                            cryRpt.SetDataSource(objds);
                            dscomp = new DataSet();
                            dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                            // The report query runs again here, and its rows join the company set
                            // as a further table.
                            cmd1.Fill(dscomp);
                            cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                            FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                            hd.Text = "'NC Report(Summary) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                            global.objmain.showReportViewer(cryRpt);
                            // Returning here keeps the non-detail consolidated code below from
                            // running.
                            return;
                        }
                        // The non-detail consolidated view uses the same filters but groups only
                        // by outlet and guest type, so the groups are summed together.
                        cryRpt = new RERP_COMP_REPORT_CONSOLIDATED();
                        if (cbopos.Text == "")
                            if (cbocomptype.Text == "")
                                if (cbogroup.Text == "")
                                {
                                    // POS_GROUP_MST is still joined, so only lines whose GRPID
                                    // exists in the group master are counted.
                                    cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.ID=@grp group by b.POS_Desc,a.Comp_Guest", global.conn);
                                }
                            else
                                if (cbogroup.Text == "")
                            {
                                cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest=@comptype and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
                            }
                            else
                            {
                                cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest=@comptype and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.ID=@grp group by b.POS_Desc,a.Comp_Guest", global.conn);
                            }
                        else
                            if (cbocomptype.Text == "")
                            if (cbogroup.Text == "")
                            {
                                cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos group by b.POS_Desc,a.Comp_Guest", global.conn);
                            }
                            else
                            {
                                cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos   and d.ID=@grp group by b.POS_Desc,a.Comp_Guest", global.conn);
                            }
                        else
                            if (cbogroup.Text == "")
                        {
                            cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Comp_Guest=@comptype group by b.POS_Desc,a.Comp_Guest", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Comp_Guest=@comptype   and d.ID=@grp group by b.POS_Desc,a.Comp_Guest", global.conn);
                        }
                        // The same rule as the detail path: a parameter is added only when its box
                        // has text.
                        if (cbopos.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        if (cbocomptype.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@comptype", cbocomptype.Text);
                        if (cbogroup.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@grp", Convert.ToString(cbogroup.SelectedValue));
                        cmd1.Fill(objds, "CompReportdetail");
                        cryRpt.SetDataSource(objds);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hdd = cryRpt.DataDefinition.FormulaFields["header"];
                        hdd.Text = "'NC Report(Summary) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                        // Returns so that neither the cost-price path nor the view branches run.
                        return;
                    }
                    // The cost-price view prices each item line at the item master's Item_COST
                    // instead of its sale rate.
                    if (chkcostprice.Checked == true)
                    {

                        // Uses the same detail layout as the ordinary NC detail. The cost arrives
                        // under the Item_Rate name, so the layout needs no change.
                        cryRpt.Load(Application.StartupPath + "/RPT/rerP_COMP_REPORT_DETAIL.rpt"); 
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        SqlDataAdapter cmd1;
                        
                        
                        
                        
                        
                        // The same eight-way choice of query. In these variants the group filter
                        // goes through the item's category (POS_CAT_MST.GRPID), not through the
                        // line's own group.
                        if (cbopos.Text == "")
                            if (cbocomptype.Text == "")
                                if (cbogroup.Text == "")
                                {
                                    // One row per item line of an NC order, sorted by date, order
                                    // and line number. a.Total is the order's stored total, shown
                                    // beside the cost-priced lines.
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e where d.ITEMID=e.ID and  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f where e.CATID=f.ID and f.GRPID=@grp and d.ITEMID=e.ID and  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                            else
                                if (cbogroup.Text == "")
                            {
                                cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e  where d.ITEMID=e.ID and a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and a.Comp_Guest=@comptype order by a.dt,a.Order_no,d.s_no", global.conn);
                            }
                            else
                            {
                                cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f   where  e.CATID=f.ID and f.GRPID=@grp and d.ITEMID=e.ID and a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and a.Comp_Guest=@comptype order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                            else
                                if (cbocomptype.Text == "")
                                if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e  where d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f  where  e.CATID=f.ID and f.GRPID=@grp and d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                            else
                                if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e  where d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  and a.Comp_Guest=@comptype  order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f  where  e.CATID=f.ID and f.GRPID=@grp and d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  and a.Comp_Guest=@comptype  order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                            
                        if (cbopos.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        if (cbocomptype.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@comptype", cbocomptype.Text);
                        if (cbogroup.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@grp", Convert.ToString(cbogroup.SelectedValue));
                        cmd1.SelectCommand.CommandTimeout = 120;
                        // The table name CompReport is shared by every NC view that uses this
                        // layout family.
                        cmd1.Fill(objds, "CompReport");
                        cryRpt.SetDataSource(objds);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'NC Report on Cost Price(Detail) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                    else
                    {
                        // The summary gives one row per NC order, with its total computed from its
                        // lines.
                        if (optSummary.Checked == true)
                        {
                            cryRpt.Load(Application.StartupPath + "/RPT/rerP_COMP_REPORT_SUMMARY.rpt"); 
                            DataSet objds = new DataSet();
                            DataSet dscomp = new DataSet();
                            SqlDataAdapter cmd1;

                            // Again there are eight variants. The constants '' '' 0 0 take the
                            // places the detail query gives to item id, name, quantity and rate,
                            // and 1 stands where s_no sits, so the columns line up with the detail
                            // shape.
                            if (cbopos.Text == "")
                                if (cbocomptype.Text == "")
                                    if (cbogroup.Text == "")
                                    {
                                        // Total is the sum of rate times quantity over the order's
                                        // lines, computed by a correlated subquery. Example: lines
                                        // of 2 x 40 and 3 x 10 give 110. An order with no lines
                                        // gets a null Total.
                                        cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no", global.conn);
                                    }
                                    else
                                    {
                                        // The extra IN clause leaves out NC orders that have no
                                        // line from the chosen group. It matches on the same
                                        // outlet and date as the order.
                                        cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.Order_No in(select ORDER_No from POS_ITEM_TRN_DATA c where a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) order by a.dt,a.Order_no", global.conn);
                                    }
                                else
                                    if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.Comp_Guest=@comptype order by a.dt,a.Order_no", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.Comp_Guest=@comptype and a.Order_No in(select ORDER_No from POS_ITEM_TRN_DATA c where a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) order by a.dt,a.Order_no", global.conn);
                                }
                            else
                                if (cbocomptype.Text == "")
                                if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  and a.Order_No in(select ORDER_No from POS_ITEM_TRN_DATA c where a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) order by a.dt,a.Order_no", global.conn);
                                }
                            else
                                if (cbogroup.Text == "")
                            {
                                cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Comp_Guest=@comptype order by a.dt,a.Order_no", global.conn);
                            }
                            else
                            {
                                cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos and a.Comp_Guest=@comptype and a.Order_No in(select ORDER_No from POS_ITEM_TRN_DATA c where a.POSID=c.POSID and a.DT=c.DT and c.ITEMID in(select ID from POS_ITEM_MST where CATID in(select ID from POS_CAT_MST where GRPID=@grp))) order by a.dt,a.Order_no", global.conn);
                            }

                            // With a group, an order counts only its lines of that group's items.
                            if (cbopos.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                            if (cbocomptype.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@comptype", cbocomptype.Text);
                            if (cbogroup.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@grp", Convert.ToString(cbogroup.SelectedValue));


                            // Named CompReport, like the detail view.
                            cmd1.Fill(objds, "CompReport");
                            cryRpt.SetDataSource(objds);
                            dscomp = new DataSet();
                            dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                            cmd1.Fill(dscomp);
                            cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                            FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                            hd.Text = "'NC Report(Summary) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                            global.objmain.showReportViewer(cryRpt);
                        }
                        else if (optitem.Checked == true)
                        {
                            // The item-wise view takes item lines with line status 'Q' whose order
                            // number belongs to a non-cancelled order in the range.
                            cryRpt.Load(Application.StartupPath + "/RPT/POS_NC_REPORT_ITEM.rpt"); 
                            DataSet objds = new DataSet();
                            DataSet dscomp = new DataSet();
                            SqlDataAdapter cmd1;
                            // Here the type is matched on the line's COMP_TYPE, not the order's
                            // Comp_Guest, and the group goes through the item's category.
                            if (cbopos.Text == "")
                                if (cbocomptype.Text == "")
                                    if (cbogroup.Text == "")
                                    {
                                        // The name comes from the line's POS_Item_Deviation entry
                                        // when present, else from the item master. Item_Rate is
                                        // the line amount, for example Order_Rate 120 x qty 2 =
                                        // 240. The order-number subquery is not tied to an outlet.
                                        cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID   and d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
                                    }
                                    else
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID=@grp) and   d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
                                    }
                                else
                                    if (cbogroup.Text == "")
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID   and d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.Comp_Type=@comptype and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "') ", global.conn);
                                    }
                                    else
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID=@grp)   and d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.Comp_Type=@comptype and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "') ", global.conn);
                                    }
                            else
                                if (cbocomptype.Text == "")
                                    if (cbogroup.Text == "")
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID   and d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.POSID=@pos  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
                                    }
                                    else
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID=@grp)   and d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.POSID=@pos  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
                                    }
                                else
                                    if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e where d.ITEMID=e.ID and  d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.POSID=@pos  and d.Comp_Type=@comptype  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e where d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID=@grp)   and  d.sts='Q' and d.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and d.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.POSID=@pos  and d.Comp_Type=@comptype  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
                                    }
                            if (cbopos.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                            if (cbocomptype.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@comptype", cbocomptype.Text);
                            if (cbogroup.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@grp", Convert.ToString(cbogroup.SelectedValue));
                            cmd1.SelectCommand.CommandTimeout = 120;
                            // Named CompReport, the table name the other NC views also use.
                            cmd1.Fill(objds, "CompReport");
                            cryRpt.SetDataSource(objds);
                            dscomp = new DataSet();
                            dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                            cmd1.Fill(dscomp);
                            cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                            // This layout names its header formula hd.
                            FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["hd"];
                            hd.Text = "'Item Wise NC Report from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                            global.objmain.showReportViewer(cryRpt);
                        }
                        else
                        {
                            // The ordinary NC detail uses the same layout file as the cost-price
                            // view, with the line's sale rate and the deviation name when one
                            // exists.
                            cryRpt.Load(Application.StartupPath + "/RPT/rerP_COMP_REPORT_DETAIL.rpt"); 
                            DataSet objds = new DataSet();
                            DataSet dscomp = new DataSet();
                            SqlDataAdapter cmd1;
                            // The same eight-way choice, with the group matched through the item's
                            // category as in the cost-price queries.
                            if (cbopos.Text == "")
                                if (cbocomptype.Text == "")
                                    if (cbogroup.Text == "")
                                    {
                                        // The left join to POS_Item_Deviation on item, order,
                                        // line, date and outlet keeps lines that have no deviation
                                        // entry; their name comes from the master.
                                        cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and   a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                                    }
                                    else
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID=@grp) and   a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                                    }
                                else
                                    if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and   a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and a.Comp_Guest=@comptype order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and   e.CATID in(select ID from POS_CAT_MST where GRPID=@grp) and  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and a.Comp_Guest=@comptype order by a.dt,a.Order_no,d.s_no", global.conn);
                                    }
                                else
                                    if (cbocomptype.Text == "")
                                    if (cbogroup.Text == "")
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and   a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                                    }
                                    else
                                    {
                                        cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID=@grp) and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                                    }
                                else
                                    if (cbogroup.Text == "")
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and  a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  and a.Comp_Guest=@comptype  order by a.dt,a.Order_no,d.s_no", global.conn);
                                }
                                else
                                {
                                    cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and  e.CATID in(select ID from POS_CAT_MST where GRPID=@grp) and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  and a.Comp_Guest=@comptype  order by a.dt,a.Order_no,d.s_no", global.conn);
                                    }

                            if (cbopos.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                            if (cbocomptype.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@comptype", cbocomptype.Text);
                            if (cbogroup.Text != "") cmd1.SelectCommand.Parameters.AddWithValue("@grp", Convert.ToString(cbogroup.SelectedValue));
                            cmd1.SelectCommand.CommandTimeout = 120;
                            cmd1.Fill(objds, "CompReport");
                            cryRpt.SetDataSource(objds);
                            dscomp = new DataSet();
                            dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                            cmd1.Fill(dscomp);
                            cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                            FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                            hd.Text = "'NC Report(Detail) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                            global.objmain.showReportViewer(cryRpt);
                        }

                    }


                }
                else if (global.objmain.Get_reportflag() == "ORDCAN")
                {
                    // Cancelled KOTs: orders with status 'C' that never got a bill, together with
                    // their item lines when they have any.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    string tx1 = "";
                    string tx2 = "";
                    string tx3 = "";
                   
                    // Summary and detail run the same query and build the same table. They differ
                    // only in which rows and columns they fill and in the layout file.
                    if (optSummary.Checked == true)
                    {
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_ORDER_CANCELLATION_SUMMARY.rpt");
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        // The column set shared by both cancellation layouts. The summary leaves
                        // the item columns empty.
                        DataTable dt1 = new DataTable("OrderCancel");
                        dt1.Columns.Add("DT", typeof(DateTime));
                        dt1.Columns.Add("POSdesc", typeof(string));
                        dt1.Columns.Add("orderno", typeof(string));
                        dt1.Columns.Add("tbl", typeof(string));
                        dt1.Columns.Add("ncguest", typeof(string));
                        dt1.Columns.Add("remark", typeof(string));
                        dt1.Columns.Add("itemid", typeof(int));
                        dt1.Columns.Add("itemname", typeof(string));
                        dt1.Columns.Add("itemqty", typeof(double));
                        dt1.Columns.Add("itemrate", typeof(double));
                        dt1.Columns.Add("sn", typeof(int));
                        dt1.Columns.Add("uid", typeof(string));
                        dt1.Columns.Add("time", typeof(string));
                        dt1.Columns.Add("Cantime", typeof(string));


                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // The left joins keep a cancelled order even when it has no item lines
                            // or its outlet is missing. One row comes back per item line, sorted
                            // by date, order and line.
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt left outer join POS_POS_MST b on a.POSID=b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT, b.POS_Desc, a.Order_No, a.Tbl, a.Comp_Guest, a.Remark, d.ITEMID, d.Item_Qty, d.Item_Rate, a.Total, d.s_no, a.UID, a.Time, a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No = d.Order_No and a.POSID = d.POSID and a.DT = d.dt left outer join POS_POS_MST b on a.POSID = b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.Fill(objds, "CompReport");
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        // Every fetched row is added. An order with three lines therefore appears
                        // three times, with the same order fields and empty item columns.
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {progressBar1.Value = progressBar1.Value + 1;
                            DataRow dr = dt1.NewRow();
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["posdesc"] = row["pos_desc"].ToString();
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["ncguest"] = row["comp_Guest"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["uid"] = findusername(row["uid"].ToString());
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            // The cancel time is set only when present; otherwise the column stays
                            // null.
                            if (row["DV_Time"].ToString() != "")
                            {
                                dr["cantime"] = Convert.ToDateTime(row["DV_Time"]).ToString("HH:mm");
                            }
                            dt1.Rows.Add(dr);
                        }
                        cryRpt.SetDataSource(dt1);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'KOT Cancellation Report(Summary) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                    else
                    {
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_ORDER_CANCELLATION_DETAIL.rpt");
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        DataTable dt1 = new DataTable("OrderCancel");
                        dt1.Columns.Add("DT", typeof(DateTime));
                        dt1.Columns.Add("POSdesc", typeof(string));
                        dt1.Columns.Add("orderno", typeof(string));
                        dt1.Columns.Add("tbl", typeof(string));
                        dt1.Columns.Add("ncguest", typeof(string));
                        dt1.Columns.Add("remark", typeof(string));
                        dt1.Columns.Add("itemid", typeof(int));
                        dt1.Columns.Add("itemname", typeof(string));
                        dt1.Columns.Add("itemqty", typeof(double));
                        dt1.Columns.Add("itemrate", typeof(double));
                        dt1.Columns.Add("sn", typeof(int));
                        dt1.Columns.Add("uid", typeof(string));
                        dt1.Columns.Add("time", typeof(string));
                        dt1.Columns.Add("Cantime", typeof(string));


                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt left outer join POS_POS_MST b on a.POSID=b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT, b.POS_Desc, a.Order_No, a.Tbl, a.Comp_Guest, a.Remark, d.ITEMID, d.Item_Qty, d.Item_Rate, a.Total, d.s_no, a.UID, a.Time, a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No = d.Order_No and a.POSID = d.POSID and a.DT = d.dt left outer join POS_POS_MST b on a.POSID = b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.Fill(objds, "CompReport");
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        // The detail skips cancelled orders with no lines. The bar steps only for
                        // rows it keeps, so it can stop short of full.
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {
                            if (row["Itemid"].ToString() != "")
                            {
                                progressBar1.Value = progressBar1.Value + 1;
                                DataRow dr = dt1.NewRow();
                                dr["dt"] = Convert.ToDateTime(row["dt"]);
                                dr["posdesc"] = row["pos_desc"].ToString();
                                dr["orderno"] = row["order_No"].ToString();
                                dr["tbl"] = row["tbl"].ToString();
                                dr["ncguest"] = row["comp_Guest"].ToString();
                                dr["remark"] = row["remark"].ToString();
                                dr["itemid"] = row["Itemid"].ToString();
                                // a.POSID is selected so that the name lookup can use the line's
                                // own outlet.
                                dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                                dr["itemqty"] = row["item_Qty"].ToString();
                                dr["itemrate"] = row["Item_Rate"].ToString();
                                dr["sn"] = row["s_no"].ToString();
                                dr["uid"] = findusername(row["uid"].ToString());
                                dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                                if (row["DV_Time"].ToString() != "")
                                {
                                    dr["cantime"] = Convert.ToDateTime(row["DV_Time"]).ToString("HH:mm");
                                }
                                dt1.Rows.Add(dr);
                            }
                        }
                        cryRpt.SetDataSource(dt1);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        // The detail header reads VOID KOT while the summary reads KOT
                        // Cancellation. Both list orders with status 'C'.
                        hd.Text = "'VOID KOT Report(Detail) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                }
                else if (global.objmain.Get_reportflag() == "ORDPEN")
                {
                    // Pending KOTs are open orders (status 'O') with no bill yet, one row per item
                    // line. The inner joins leave out orders with no lines or no matching outlet.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    string tx1 = "";
                    string tx2 = "";
                    string tx3 = "";
                   

                    if (optSummary.Checked == true)
                    {
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_ORDER_PENDING_ORDER_SUMMARY.rpt");
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        // The same columns as the cancellation table, without Cantime.
                        DataTable dt1 = new DataTable("OrdPending");
                        dt1.Columns.Add("DT", typeof(DateTime));
                        dt1.Columns.Add("POSdesc", typeof(string));
                        dt1.Columns.Add("orderno", typeof(string));
                        dt1.Columns.Add("tbl", typeof(string));
                        dt1.Columns.Add("ncguest", typeof(string));
                        dt1.Columns.Add("remark", typeof(string));
                        dt1.Columns.Add("itemid", typeof(int));
                        dt1.Columns.Add("itemname", typeof(string));
                        dt1.Columns.Add("itemqty", typeof(double));
                        dt1.Columns.Add("itemrate", typeof(double));
                        dt1.Columns.Add("sn", typeof(int));
                        dt1.Columns.Add("uid", typeof(string));
                        dt1.Columns.Add("time", typeof(string));


                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "CompReport");
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        // Every row carries an item, so no empty test is needed before the name
                        // lookup.
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {progressBar1.Value = progressBar1.Value + 1;
                            DataRow dr = dt1.NewRow();
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["posdesc"] = row["pos_desc"].ToString();
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["ncguest"] = row["comp_Guest"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["itemid"] = row["Itemid"].ToString();
                            dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                            dr["itemqty"] = row["item_Qty"].ToString();
                            dr["itemrate"] = row["Item_Rate"].ToString();
                            dr["sn"] = row["s_no"].ToString();
                            dr["uid"] = findusername(row["uid"].ToString());
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            dt1.Rows.Add(dr);
                        }
                        cryRpt.SetDataSource(dt1);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Pending KOT Report(Summary) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        // This layout also receives a flag formula, set to 'P' after the header.
                        cryRpt.DataDefinition.FormulaFields["flag"].Text =  "'P'"  ;
                        global.objmain.showReportViewer(cryRpt );
                    }
                    else
                    {
                        // The detail uses its own layout file but the same query and row building
                        // as the summary.
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/RERP_ORDER_PENDING_ORDER_DETAIL.rpt");
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        DataTable dt1 = new DataTable("OrdPending");
                        dt1.Columns.Add("DT", typeof(DateTime));
                        dt1.Columns.Add("POSdesc", typeof(string));
                        dt1.Columns.Add("orderno", typeof(string));
                        dt1.Columns.Add("tbl", typeof(string));
                        dt1.Columns.Add("ncguest", typeof(string));
                        dt1.Columns.Add("remark", typeof(string));
                        dt1.Columns.Add("itemid", typeof(int));
                        dt1.Columns.Add("itemname", typeof(string));
                        dt1.Columns.Add("itemqty", typeof(double));
                        dt1.Columns.Add("itemrate", typeof(double));
                        dt1.Columns.Add("sn", typeof(int));
                        dt1.Columns.Add("uid", typeof(string));
                        dt1.Columns.Add("time", typeof(string));


                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Order_no,d.s_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "CompReport");
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {progressBar1.Value = progressBar1.Value + 1;
                            DataRow dr = dt1.NewRow();
                            dr["dt"] = Convert.ToDateTime(row["dt"]);
                            dr["posdesc"] = row["pos_desc"].ToString();
                            dr["orderno"] = row["order_No"].ToString();
                            dr["tbl"] = row["tbl"].ToString();
                            dr["ncguest"] = row["comp_Guest"].ToString();
                            dr["remark"] = row["remark"].ToString();
                            dr["itemid"] = row["Itemid"].ToString();
                            dr["itemname"] = finditemdesc(Convert.ToInt32(row["Itemid"]), row["Order_No"].ToString(), row["s_no"].ToString(), row["posid"].ToString());
                            dr["itemqty"] = row["item_Qty"].ToString();
                            dr["itemrate"] = row["Item_Rate"].ToString();
                            dr["sn"] = row["s_no"].ToString();
                            dr["uid"] = findusername(row["uid"].ToString());
                            dr["time"] = Convert.ToDateTime(row["time"]).ToString("HH:mm");
                            dt1.Rows.Add(dr);
                        }
                        cryRpt.SetDataSource(dt1);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Pending KOT Report(Detail) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        // The same 'P' flag as the summary layout.
                        cryRpt.DataDefinition.FormulaFields["flag"].Text = "'P'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                }
                else if (global.objmain.Get_reportflag() == "BLCHK")
                {
                    // The bill checklist lists every bill not cancelled, with its orders and item
                    // lines, in one flat query. Detail and summary share the data and differ only
                    // in formulas.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    cryRpt = new RERP_BILL_CHECKLIST();
                    DataSet objds1 = new DataSet();
                    DataSet dscomp = new DataSet();
                    SqlDataAdapter cmd1;
                    if (cbopos.Text == "")
                    {
                        // The CASE turns status codes into words (B Pending, P Paid, C Cancelled,
                        // Q NC, R Return); any other code gives null. Money columns are cast to
                        // float. The inner joins drop bills that have no order or item line.
                        cmd1 = new SqlDataAdapter("SELECT a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,TAX1) as Tax1,convert(float,TAX2) as Tax2,convert(float,TAX3) as Tax3,convert(float,TAX4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,d.Order_no as orderno,d.ITEMID as code,e.ITEM_DESC as [desc],d.ITEM_QTY as qty,d.ITEM_RATE as rate,d.ITEM_DISC as dis,c.Tbl,c.Stw,C.Time as OrdTime,c.UID as OrdUID,c.pax,a.Remark FROM POS_BILL_TRN_DATA a,POS_POS_MST b,POS_ORDER_TRN_DATA c,POS_ITEM_TRN_DATA d,POS_ITEM_MST e where d.ITEMID=e.ID and  a.posid=b.id and a.posid=c.posid and a.DT=c.dt and a.Bill_No=c.Bill_No and c.posid=d.posid and c.dt=d.dt and c.Order_no=d.Order_No and a.sts<>'C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'", global.conn);
                    }
                    else
                    {
                        cmd1 = new SqlDataAdapter("SELECT a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,TAX1) as Tax1,convert(float,TAX2) as Tax2,convert(float,TAX3) as Tax3,convert(float,TAX4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,d.Order_no as orderno,d.ITEMID as code,e.ITEM_DESC as [desc],d.ITEM_QTY as qty,d.ITEM_RATE as rate,d.ITEM_DISC as dis,c.Tbl,c.Stw,C.Time as OrdTime,c.UID as OrdUID,c.pax,a.Remark FROM POS_BILL_TRN_DATA a,POS_POS_MST b,POS_ORDER_TRN_DATA c,POS_ITEM_TRN_DATA d,POS_ITEM_MST e where d.ITEMID=e.ID and a.posid=b.id and a.posid=c.posid and a.DT=c.dt and a.Bill_No=c.Bill_No and c.posid=d.posid and c.dt=d.dt and c.Order_no=d.Order_No and a.sts<>'C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.posid=@pos", global.conn);
                        cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                    }
                    
                    
                    cmd1.SelectCommand.CommandTimeout = 120;
                    // The table name SalesReportItemWise is what the DataSet carries to the
                    // report.
                    cmd1.Fill(objds1, "SalesReportItemWise");
                    cryRpt.SetDataSource(objds1);
                    dscomp = new DataSet();
                    dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                    cmd1.Fill(dscomp);
                    cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                    // RO is 'N' for detail and 'Y' for summary, with the same data bound either
                    // way.
                    if (optDetail.Checked == true)
                    {
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Bill Checklist Report(Detail) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        cryRpt.DataDefinition.FormulaFields["RO"].Text = "'N'";
                    }
                    else
                    {
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Bill Checklist Report(Summary) from " + Convert.ToDateTime(dateTimePicker1.Value).ToString("dd/MM/yyyy") + " to " + Convert.ToDateTime(dateTimePicker2.Value).ToString("dd/MM/yyyy") + "'";
                        cryRpt.DataDefinition.FormulaFields["RO"].Text = "'Y'";
                    }
                    // Retail is 'O' when the operation type is O or G, and 'R' otherwise.
                    // Get_OperationType may be called twice.
                    if (global.objmain.Get_OperationType() == "O" || global.objmain.Get_OperationType() == "G")
                        cryRpt.DataDefinition.FormulaFields["Retail"].Text = "'O'";
                    else
                        cryRpt.DataDefinition.FormulaFields["Retail"].Text = "'R'";

                    global.objmain.showReportViewer(cryRpt);
                }
                // This if is not chained to the else-ifs above, so it is tested even after an
                // earlier branch has run. For BILLCAN, none of the earlier tests matched.
                if (global.objmain.Get_reportflag() == "BILLCAN")
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    string tx1 = "";
                    string tx2 = "";
                    string tx3 = "";
                    string tx4 = "";

                    // The summary binds the cancelled bills straight from the query. The detail
                    // expands each bill into its item lines.
                    if (optSummary.Checked == true)
                    {
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Summary.rpt");
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // Cancelled bills are those with status 'C' in POS_BILL_TRN_DATA,
                            // sorted by date and bill number.
                            cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl  FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Bill_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "CompReport");
                        cryRpt.SetDataSource(objds);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Bill Cancellation Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                    else
                    {
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Detail.rpt"); 
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        // The column set of the detail layout. DV_Time is typed DateTime and is
                        // given text, which the column converts on assignment.
                        DataTable dt = new DataTable("CompReport");
                        dt.Columns.Add("DT", typeof(DateTime));
                        dt.Columns.Add("POS_Desc", typeof(string));
                        dt.Columns.Add("Bill_No", typeof(string));
                        dt.Columns.Add("Remark", typeof(string));
                        dt.Columns.Add("Item_Code", typeof(string));
                        dt.Columns.Add("Item_Desc", typeof(string));
                        dt.Columns.Add("Item_Qty", typeof(double));
                        dt.Columns.Add("Item_Rate", typeof(double));
                        dt.Columns.Add("Total", typeof(double));
                        dt.Columns.Add("s_no", typeof(int));
                        dt.Columns.Add("UID", typeof(string));
                        dt.Columns.Add("Time", typeof(DateTime));
                        dt.Columns.Add("AUID", typeof(string));
                        dt.Columns.Add("DV_Time", typeof(DateTime));
                        dt.Columns.Add("Tbl", typeof(string));

                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // POSID is selected so that the per-bill lookups below can match
                            // orders of the same outlet.
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.TBL  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.TBL  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Bill_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.Fill(objds, "CompReport");
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        // Two nested lookups per bill: first its orders by date, bill and outlet,
                        // then each order's item lines. The date goes in as text, and the bill and
                        // outlet as parameters.
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {progressBar1.Value = progressBar1.Value + 1;

                       
                           
                            SqlDataAdapter cmd3;
                            cmd3 = new SqlDataAdapter("select Order_No from POS_Order_Trn_DATA where DT='"+Convert.ToDateTime(row["DT"]).ToString("yyyy/MM/dd")+"' and Bill_No=@billno and POSID=@posid",global.conn);
                            cmd3.SelectCommand.Parameters.AddWithValue("@billno", row["Bill_No"].ToString());
                            cmd3.SelectCommand.Parameters.AddWithValue("@posid", row["POSID"].ToString());
                            DataSet dssql = new DataSet();
                            cmd3.Fill(dssql);
                            // A bill without orders still gets one row, with blank item fields and
                            // zero quantity, rate and s_no, so every cancelled bill appears.
                            if (dssql.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow row3 in dssql.Tables[0].Rows)
                                {
                                    SqlDataAdapter cmd2;
                                    // The item name here comes from the item master only, not from
                                    // POS_Item_Deviation.
                                    cmd2 = new SqlDataAdapter("select ITEMID,Item_Desc,Item_Qty,Item_Rate,s_no from POS_ITEM_TRN_DATA a, POS_ITEM_MST b where a.ITEMID=b.ID and  DT='" + Convert.ToDateTime(row["DT"]).ToString("yyyy/MM/dd") + "' and Order_No=@orderno and POSID=@posid", global.conn);
                                    cmd2.SelectCommand.Parameters.AddWithValue("@orderno", row3["Order_No"].ToString());
                                    cmd2.SelectCommand.Parameters.AddWithValue("@posid", row["POSID"].ToString());
                                    DataSet ds = new DataSet();
                                    cmd2.Fill(ds);
                                    foreach (DataRow row1 in ds.Tables[0].Rows)
                                    {
                                        DataRow dr = dt.NewRow();
                                        dr["DT"] = Convert.ToDateTime(row["DT"]);
                                        dr["POS_Desc"] = row["Pos_Desc"].ToString();
                                        dr["Bill_No"] = row["Bill_No"].ToString();
                                        dr["Remark"] = row["Remark"].ToString();
                                        dr["Item_Code"] = row1["ItemID"].ToString();
                                        dr["Item_Desc"] = row1["Item_Desc"].ToString();
                                        dr["Item_Qty"] = Convert.ToDouble(row1["Item_Qty"].ToString());
                                        dr["Item_Rate"] = Convert.ToDouble(row1["Item_Rate"].ToString());
                                        // The bill's Total repeats on each of its item rows.
                                        dr["Total"] = Convert.ToDouble(row["Total"].ToString());
                                        dr["UID"] = findusername(row["UID"].ToString());
                                        dr["Time"] = Convert.ToDateTime(row["Time"].ToString());
                                        dr["AUID"] = findusername(row["AUID"].ToString());
                                        dr["Tbl"] = row["Tbl"].ToString();
                                        // DV_Time stays null when the bill has no cancel time.
                                        if (row["DV_Time"].ToString() != "")
                                            dr["DV_Time"] = row["DV_Time"].ToString();
                                        dr["s_no"] = Convert.ToInt32(row1["s_no"].ToString());
                                        dt.Rows.Add(dr);
                                    }
                                }
                            }
                            else
                            {
                                DataRow dr = dt.NewRow();
                                dr["DT"] = Convert.ToDateTime(row["DT"]);
                                dr["POS_Desc"] = row["Pos_Desc"].ToString();
                                dr["Bill_No"] = row["Bill_No"].ToString();
                                dr["Remark"] = row["Remark"].ToString();
                                dr["Item_Code"] = "";
                                dr["Item_Desc"] = "";
                                dr["Item_Qty"] = 0;
                                dr["Item_Rate"] = 0;
                                dr["Total"] = Convert.ToDouble(row["Total"].ToString());
                                dr["UID"] = findusername(row["UID"].ToString());
                                dr["Time"] = Convert.ToDateTime(row["Time"].ToString());
                                dr["AUID"] = findusername(row["AUID"].ToString());
                                dr["Tbl"] = row["Tbl"].ToString();
                                if (row["DV_Time"].ToString() != "")
                                    dr["DV_Time"] = row["DV_Time"].ToString();
                                dr["s_no"] = 0;
                                dt.Rows.Add(dr);
                            }
                           
                        }
                        cryRpt.SetDataSource(dt);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Bill Cancellation Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }

                }
                else if (global.objmain.Get_reportflag() == "BILLPEN")
                {
                    // Pending bills are those with status 'B'. They use the cancellation layouts,
                    // marked with a flag formula of 'P'.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    string tx1 = "";
                    string tx2 = "";
                    string tx3 = "";

                    if (optSummary.Checked == true)
                    {
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Summary.rpt");
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // The constants pad the select list to the detail table's order: ''
                            // and '' for item code and name, 0 and 0 for quantity and rate. This
                            // puts Total where the detail has it.
                            cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.tbl FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.tbl  FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Bill_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "CompReport");
                        cryRpt.SetDataSource(objds);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Pending Bill Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        // The flag 'P' is what separates this view from the cancellation summary,
                        // which loads the same layout without setting it.
                        cryRpt.DataDefinition.FormulaFields["flag"].Text = "'P'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                    else
                    {
                        cryRpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Detail.rpt"); 
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        DataTable dt = new DataTable("CompReport");
                        dt.Columns.Add("DT", typeof(DateTime));
                        dt.Columns.Add("POS_Desc", typeof(string));
                        dt.Columns.Add("Bill_No", typeof(string));
                        dt.Columns.Add("Remark", typeof(string));
                        dt.Columns.Add("Item_Code", typeof(string));
                        dt.Columns.Add("Item_Desc", typeof(string));
                        dt.Columns.Add("Item_Qty", typeof(double));
                        dt.Columns.Add("Item_Rate", typeof(double));
                        dt.Columns.Add("Total", typeof(double));
                        dt.Columns.Add("s_no", typeof(int));
                        dt.Columns.Add("UID", typeof(string));
                        dt.Columns.Add("Time", typeof(DateTime));
                        dt.Columns.Add("AUID", typeof(string));
                        dt.Columns.Add("DV_Time", typeof(DateTime));
                        dt.Columns.Add("Tbl", typeof(string));


                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Bill_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        // Fill is called without a table name, and the rows are read through
                        // Tables[0].
                        cmd1.Fill(objds);
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {
                            progressBar1.Value = progressBar1.Value + 1;

                            SqlDataAdapter cmd3;
                            cmd3 = new SqlDataAdapter("select Order_No from POS_Order_Trn_DATA where DT='" + Convert.ToDateTime(row["DT"]).ToString("yyyy/MM/dd") + "' and Bill_No=@billno and POSID=@posid", global.conn);
                            cmd3.SelectCommand.Parameters.AddWithValue("@billno", row["Bill_No"].ToString());
                            cmd3.SelectCommand.Parameters.AddWithValue("@posid", row["POSID"].ToString());
                            DataSet dssql = new DataSet();
                            cmd3.Fill(dssql);
                            // Unlike the cancellation detail, a pending bill with no orders adds
                            // no row.
                            foreach (DataRow row3 in dssql.Tables[0].Rows)
                            {
                                SqlDataAdapter cmd2;
                                cmd2 = new SqlDataAdapter("select ITEMID,Item_Desc,Item_Qty,Item_Rate,s_no from POS_ITEM_TRN_DATA a,POS_ITEM_MST b where a.ITEMID=b.ID and DT='" + Convert.ToDateTime(row["DT"]).ToString("yyyy/MM/dd") + "' and Order_No=@orderno and POSID=@posid", global.conn);
                                cmd2.SelectCommand.Parameters.AddWithValue("@orderno", row3["Order_No"].ToString());
                                cmd2.SelectCommand.Parameters.AddWithValue("@posid", row["POSID"].ToString());
                                DataSet ds = new DataSet();
                                cmd2.Fill(ds);
                                foreach (DataRow row1 in ds.Tables[0].Rows)
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["DT"] = Convert.ToDateTime(row["DT"]);
                                    dr["POS_Desc"] = row["Pos_Desc"].ToString();
                                    dr["Bill_No"] = row["Bill_No"].ToString();
                                    dr["Remark"] = row["Remark"].ToString();
                                    dr["Item_Code"] = row1["ItemID"].ToString();
                                    dr["Item_Desc"] = row1["Item_Desc"].ToString();
                                    dr["Item_Qty"] = Convert.ToDouble(row1["Item_Qty"].ToString());
                                    dr["Item_Rate"] = Convert.ToDouble(row1["Item_Rate"].ToString());
                                    dr["Total"] = Convert.ToDouble(row["Total"].ToString());
                                    dr["UID"] = findusername(row["UID"].ToString());
                                    dr["Time"] = Convert.ToDateTime(row["Time"].ToString());
                                    // AUID keeps the raw stored id in this view.
                                    dr["AUID"] = row["AUID"].ToString();
                                    if (row["DV_Time"].ToString() != "")
                                        dr["DV_Time"] = row["DV_Time"].ToString();
                                    dr["s_no"] = Convert.ToInt32(row1["s_no"].ToString());
                                    dr["Tbl"] = row["Tbl"].ToString();
                                    dt.Rows.Add(dr);
                                }
                            }

                        }
                        cryRpt.SetDataSource(dt);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Pending Bill Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        cryRpt.DataDefinition.FormulaFields["flag"].Text = "'P'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                }
                else if (global.objmain.Get_reportflag() == "DISBILL")
                {
                    // Discounted bills are those whose DISC is not zero.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlCommand cmd = new SqlCommand();
                    string tx1 = "";
                    string tx2 = "";
                    string tx3 = "";

                    if (optSummary.Checked == true)
                    {
                        cryRpt = new RERP_DISCOUNT_BILL_SUMMARY();
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            // The constants fill the item code, name, quantity, rate and s_no
                            // positions of the detail shape. DISC and Sub_Total follow at the end.
                            cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,1,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and disc<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
                        }
                        else
                        {
                            // The one-outlet variant reads POS_BILL_TRN_ALL, while the all-outlets
                            // variant reads POS_BILL_TRN_DATA.
                            cmd1 = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,1,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total  FROM POS_BILL_TRN_ALL a,POS_POS_MST b where a.POSID=b.ID and  disc<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Bill_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.SelectCommand.CommandTimeout = 120;
                        cmd1.Fill(objds, "CompReport");
                        cryRpt.SetDataSource(objds);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Discounted Bill Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                    else
                    {
                        // A compiled report class, so no file path is needed.
                        cryRpt = new RERP_DISCOUNT_BILL_DETAIL();
                        DataSet objds = new DataSet();
                        DataSet dscomp = new DataSet();
                        // Beyond the cancellation columns, the detail table adds the bill
                        // discount, the line discount, the line's COMP_TYPE as ITEMDISCREMARK, and
                        // Sub_Total.
                        DataTable dt = new DataTable("CompReport");
                        dt.Columns.Add("DT", typeof(DateTime));
                        dt.Columns.Add("POS_Desc", typeof(string));
                        dt.Columns.Add("Bill_No", typeof(string));
                        dt.Columns.Add("Remark", typeof(string));
                        dt.Columns.Add("Item_Code", typeof(string));
                        dt.Columns.Add("Item_Desc", typeof(string));
                        dt.Columns.Add("Item_Qty", typeof(double));
                        dt.Columns.Add("Item_Rate", typeof(double));
                        dt.Columns.Add("Total", typeof(double));
                        dt.Columns.Add("s_no", typeof(int));
                        dt.Columns.Add("UID", typeof(string));
                        dt.Columns.Add("Time", typeof(DateTime));
                        dt.Columns.Add("AUID", typeof(string));
                        dt.Columns.Add("DV_Time", typeof(DateTime));
                        dt.Columns.Add("DISC", typeof(double));
                        dt.Columns.Add("ITEM_DISC", typeof(double));
                        dt.Columns.Add("ITEMDISCREMARK", typeof(string));
                        dt.Columns.Add("Sub_Total", typeof(double));

                        SqlDataAdapter cmd1;
                        if (cbopos.Text == "")
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.DISC<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
                        }
                        else
                        {
                            cmd1 = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.DISC<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID=@pos  order by a.dt,a.Bill_no", global.conn);
                            cmd1.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                        }
                        cmd1.Fill(objds);
                        if (objds.Tables[0].Rows.Count > 0) progressBar1.Maximum = objds.Tables[0].Rows.Count;
                        // The same two-level lookup as the cancellation detail. A bill without
                        // orders adds no row.
                        foreach (DataRow row in objds.Tables[0].Rows)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                            SqlDataAdapter cmd3;
                            cmd3 = new SqlDataAdapter("select Order_No from POS_Order_Trn_DATA where DT='" + Convert.ToDateTime(row["DT"]).ToString("yyyy/MM/dd") + "' and Bill_No=@billno and POSID=@posid", global.conn);
                            cmd3.SelectCommand.Parameters.AddWithValue("@billno", row["Bill_No"].ToString());
                            cmd3.SelectCommand.Parameters.AddWithValue("@posid", row["POSID"].ToString());
                            DataSet dssql = new DataSet();
                            cmd3.Fill(dssql);
                            foreach (DataRow row3 in dssql.Tables[0].Rows)
                            {
                                SqlDataAdapter cmd2;
                                cmd2 = new SqlDataAdapter("select ITEMID,Item_Desc,Item_Qty,Item_Rate,s_no,a.ITEM_DISC,a.COMP_TYPE from POS_ITEM_TRN_DATA a, POS_ITEM_MST b where a.ITEMID=b.ID and DT='" + Convert.ToDateTime(row["DT"]).ToString("yyyy/MM/dd") + "' and Order_No=@orderno and POSID=@posid", global.conn);
                                cmd2.SelectCommand.Parameters.AddWithValue("@orderno", row3["Order_No"].ToString());
                                cmd2.SelectCommand.Parameters.AddWithValue("@posid", row["POSID"].ToString());
                                DataSet ds = new DataSet();
                                cmd2.Fill(ds);
                                foreach (DataRow row1 in ds.Tables[0].Rows)
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["DT"] = Convert.ToDateTime(row["DT"]);
                                    dr["POS_Desc"] = row["Pos_Desc"].ToString();
                                    dr["Bill_No"] = row["Bill_No"].ToString();
                                    dr["Remark"] = row["Remark"].ToString();
                                    dr["Item_Code"] = row1["ItemID"].ToString();
                                    dr["Item_Desc"] = row1["Item_Desc"].ToString();
                                    dr["Item_Qty"] = Convert.ToDouble(row1["Item_Qty"].ToString());
                                    dr["Item_Rate"] = Convert.ToDouble(row1["Item_Rate"].ToString());
                                    // The bill-level Total and Sub_Total repeat on every line of
                                    // the bill.
                                    dr["Total"] = Convert.ToDouble(row["Total"].ToString());
                                    dr["Sub_Total"] = Convert.ToDouble(row["Sub_Total"].ToString());
                                    dr["UID"] = findusername(row["UID"].ToString());
                                    dr["Time"] = Convert.ToDateTime(row["Time"].ToString());
                                    dr["AUID"] = findusername(row["AUID"].ToString());
                                    if (row["DV_Time"].ToString() != "")
                                        dr["DV_Time"] = row["DV_Time"].ToString();
                                    dr["s_no"] = Convert.ToInt32(row1["s_no"].ToString());
                                    // DISC is the bill's discount and ITEM_DISC the line's. Both
                                    // arrive as text and are converted by the double columns.
                                    dr["DISC"] = row["DISC"].ToString();
                                    dr["ITEM_DISC"] = row1["ITEM_DISC"].ToString();
                                    dr["ITEMDISCREMARK"] = row1["COMP_TYPE"].ToString();
                                    dt.Rows.Add(dr);
                                }
                            }

                        }
                        cryRpt.SetDataSource(dt);
                        dscomp = new DataSet();
                        dscomp = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
                        cmd1.Fill(dscomp);
                        cryRpt.Subreports[0].SetDataSource(dscomp.Tables[0]);
                        FormulaFieldDefinition hd = cryRpt.DataDefinition.FormulaFields["header"];
                        hd.Text = "'Discounted Bill Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                        global.objmain.showReportViewer(cryRpt);
                    }
                }
                // Restores the cursor after whichever branch ran.
                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Only the exception's message is shown; the user sees no other detail of the
                // failure.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }

        }

        /// <summary>
        /// Name of a KOT line's item: an open item's name from POS_Item_Deviation for that line,
        /// otherwise the item master's.
        /// </summary>
        private string finditemdesc(int itemid, string orderno, string sno, string posid)
        {
            // The key is outlet, order, line number and item. No date is part of it.
            SqlDataAdapter da = new SqlDataAdapter("select Item_Desc from POS_Item_Deviation where POSID=@pos and Order_No=@ord and S_No=@sno and ItemID=@item", global.conn);
            da.SelectCommand.Parameters.AddWithValue("@pos", posid);
            da.SelectCommand.Parameters.AddWithValue("@ord", orderno);
            da.SelectCommand.Parameters.AddWithValue("@sno", sno);
            da.SelectCommand.Parameters.AddWithValue("@item", itemid);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // With no deviation entry, the same adapter is reused with the master query. The other
            // three parameters stay attached, but that query names only @item.
            if (dt.Rows.Count == 0)
            {
                da.SelectCommand.CommandText = "select Item_Desc from POS_ITEM_MST where ID=@item";
                // dt is still empty at this point, so the master row, if there is one, becomes row
                // 0.
                da.Fill(dt);
            }
            // Returns an empty string when neither table has the item.
            return dt.Rows.Count > 0 ? dt.Rows[0]["Item_Desc"].ToString() : "";
        }

        /// <summary>Name of a user of POS_EMP_MST; the id itself when there is none.</summary>
        private string findusername(string uid)
        {
            // ExecuteScalar does not open the connection itself, so global.conn must already be
            // open.
            SqlCommand cmd = new SqlCommand("select Name from POS_EMP_MST where UserID=@uid", global.conn);
            cmd.Parameters.AddWithValue("@uid", uid);
            // ExecuteScalar gives null when no user matches, and DBNull when the matching Name is
            // null. Both cases fall back to the id.
            object name = cmd.ExecuteScalar();
            return name == null || name == DBNull.Value ? uid : name.ToString();
        }
    }
}
