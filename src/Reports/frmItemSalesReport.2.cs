/*
 * Builds item-level sales, tax and profit reports from the point-of-sale tables. It shows them in
 * a Crystal Reports viewer or, for grouped sales, hands the rows to an Excel export routine. The
 * click handler branches on ReportFlag ("I", "T" or "M") and then on the radio options, and picks
 * one SQL text according to whether txtfrom and cbopos are empty. Dates and Get_PropertyId are
 * written into the SQL text, while the code range and outlet go in as @from, @to and @pos through
 * addFilterParameters, which must run on the chosen adapter's SelectCommand before Fill. Each
 * fetched line is reshaped into a DataTable using the find… helpers and becomes the report's data
 * source; subreport 0 gets the POS_COMP rows, and formula fields get the titles. All database work
 * goes through the shared @global.conn, and any exception ends in a single message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Restaurant.Reports
{
	public partial class frmItemSalesReport : Form
	{
		private void addFilterParameters(SqlCommand command)
		{
			// A parameterless new SqlDataAdapter() has no SelectCommand, which happens when none
			// of the grouping options is checked. Returning here leaves the failure to the
			// following Fill, whose exception reaches the catch in btnok_Click.
			if (command == null)
				return;
			// The raw text box contents are bound as strings. txtto is bound exactly as typed,
			// even though only txtfrom decides whether a range query is chosen at all.
			command.Parameters.AddWithValue("@from", txtfrom.Text);
			command.Parameters.AddWithValue("@to", txtto.Text);
			// SelectedValue, not the displayed text, supplies the value; Convert.ToString turns a
			// null selection into an empty string instead of throwing. The queries test
			// cbopos.Text, so the displayed text decides whether a POSID condition exists and
			// SelectedValue decides what it matches.
			command.Parameters.AddWithValue("@pos", Convert.ToString(cbopos.SelectedValue));
		}

		/// <summary>
		/// Runs the report the form was opened for: "I" builds item sales (ticketing or grouped),
		/// "T" item tax and "M" item profit, and any other flag builds nothing. Within each branch,
		/// the radio options choose the query family, and txtfrom and cbopos choose one of four
		/// variants: no range and no outlet, outlet only, range only, or both.
		/// </summary>
		private void btnok_Click(object sender, EventArgs e)
		{
			try
			{
				// The wait cursor covers the queries and the row-by-row name lookups below. Only
				// the end of the "M" branch and the catch block set it back explicitly.
				Cursor.Current = Cursors.WaitCursor;
				// repd is assigned inside each flag branch before it is used; it stays at its
				// default when ReportFlag matches none of them.
				CrystalDecisions.CrystalReports.Engine.ReportDocument repd = default(CrystalDecisions.CrystalReports.Engine.ReportDocument);
				if (ReportFlag == "I")
				{
					repd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					// The ticketing variant prices lines with Order_RATE rather than ITEM_RATE and
					// returns the discount as its own column. Its four queries all sort by ITEMID.
					// It offers no detail or consolidated choice, no Excel output and no summary
					// subreports.
					if (optticketing.Checked)
					{
						// These column names and types are the fields the row loop below writes
						// and that SetDataSource passes to RERP_ITEM_SALES_TICKET. Renaming one
						// changes what both the loop and the report receive.
						DataTable table = new DataTable("ItemSalesReport");
						table.Columns.Add("Property", typeof(string));
						table.Columns.Add("POS", typeof(string));
						table.Columns.Add("ItemCode", typeof(string));
						table.Columns.Add("ItemName", typeof(string));
						table.Columns.Add("SaleQty", typeof(double));
						table.Columns.Add("SaleValue", typeof(double));
						table.Columns.Add("Discount", typeof(double));
						table.Columns.Add("groupvalue", typeof(string));
						SqlDataAdapter sda = default(SqlDataAdapter);
						DataSet ds_rpt = default(DataSet);
						sda = new SqlDataAdapter();
						ds_rpt = new DataSet();
						// Only txtfrom is tested to decide whether an item range applies;
						// cbopos.Text decides whether the outlet condition is added. Every variant
						// joins item lines to their order header on outlet, order number, property
						// and date. Each drops headers with status C and limits both sides to the
						// picked dates and the current property.
						if (txtfrom.Text == "")
						{
							// Dates enter the SQL as text built with the yyyy/MM/dd pattern; in a
							// .NET custom format, the slash is the current culture's date
							// separator. Both bounds are inclusive, on the item lines and on the
							// order headers alike.
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " order by a.ITEMID ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos order by a.ITEMID", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// With a range, the query keeps lines whose ItemID lies between @from
							// and @to inclusive. For example, 100 to 120 keeps items 100, 101 and
							// 120 but not 121.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  a.ItemID>=@from and a.ItemID<=@to and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " order by a.ITEMID ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  a.ITEMID=c.ID and   a.ItemID>=@from and a.ItemID<=@to and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos order by a.ITEMID ", @global.conn);
						}

						// Parameters are attached only now, after the if/else has picked the final
						// adapter. Attaching them earlier would have put them on the empty adapter
						// created above, which is discarded.
						addFilterParameters(sda.SelectCommand);
						// Fill puts the result in ds_rpt.Tables[0]. With no matching lines, the
						// table is empty and the report is still shown, with no item rows.
						sda.Fill(ds_rpt);
						foreach (DataRow dr in ds_rpt.Tables[0].Rows)
						{
							// The ticketing report does no merging, so the same item sold on
							// several lines stays as separate rows.
							DataRow dt = table.NewRow();
							dt["Property"] = dr["Property_ID"].ToString();
							dt["ItemCode"] = dr["ITEMID"].ToString();
							// Item_Open lines take their name from finditemname, keyed by order
							// number, item, outlet, date and S_No; other lines use ITEM_DESC from
							// POS_ITEM_MST. Convert.ToBoolean throws on a DBNull Item_Open, which
							// ends the whole report in the catch.
							if (Convert.ToBoolean(dr["Item_Open"]))
							{
								dt["ItemName"] = finditemname(dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["POSID"].ToString(), Convert.ToDateTime(dr["Dt"]), dr["S_No"].ToString());
							}
							else
								dt["ItemName"] = dr["ITEM_DESC"].ToString();
							// findposname is called once per line with the POSID as text, and its
							// result fills the POS column.
							dt["POS"] = findposname(dr["POSID"].ToString());
							// Lines whose order header has status Q keep their row but count
							// nothing as sale. Their Discount is still copied, so a Q line of 2 at
							// 50 with ITEM_DISC 10 shows sale 0 and discount 10.
							if (dr["Sts"].ToString() == "Q")
							{
								dt["SaleQty"] = 0;
								dt["SaleValue"] = 0;
							}
							else
							{
								dt["SaleQty"] = Convert.ToDouble(dr["ITEM_QTY"].ToString());
								dt["SaleValue"] = Convert.ToDouble(dr["amt"].ToString());
							}
							dt["Discount"] = Convert.ToDouble(dr["Discount"].ToString());
							// The ticketing report has no grouping option, so groupvalue is left
							// empty on each row.
							dt["groupvalue"] = "";
							table.Rows.Add(dt);
						}

						// The typed report replaces the plain ReportDocument created at the top of
						// the branch. SetDataSource must follow, because the item rows reach the
						// report only through this table.
						repd = new RERP_ITEM_SALES_TICKET();
						repd.SetDataSource(table);
						// Every POS_COMP row, unfiltered, is passed to subreport 0 as the company
						// name and three address lines.
						sda = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
						ds_rpt = new DataSet();
						sda.Fill(ds_rpt);
						repd.Subreports[0].SetDataSource(ds_rpt.Tables[0]);
						// Formula text is a Crystal formula, so the title is wrapped in single
						// quotes to form a string literal. The dates here use dd/MM/yyyy, unlike
						// the SQL.
						CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition rptheader = repd.DataDefinition.FormulaFields["header"];
						rptheader.Text = "'Item Sales Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						@global.objmain.showReportViewer(repd);
					}
					else
					{
						// The grouped sales report offers a detail or consolidated layout;
						// grouping by item, group, category or kitchen; optional Excel output; and
						// optional summary subreports. Amounts here use ITEM_RATE, and no discount
						// column is produced.
						DataTable table = new DataTable("ItemSalesReport");
						table.Clear();
						DataRow dnew;
						bool flagretail = false;
						// flagretail only records whether pos_pos_mst has any row with pos_typ
						// '5'. The loop sets it once per row, which amounts to a non-zero row
						// count. It is read only when Excel output is chosen, to pick the export
						// routine.
						DataSet dpos = @global.GetDataset("select * from pos_pos_mst where pos_typ='5' ", "tbl");
						foreach (DataRow dr in dpos.Tables[0].Rows)
						{
							flagretail = true;
						}

						table.Columns.Add("Property", typeof(string));
						table.Columns.Add("POS", typeof(string));
						table.Columns.Add("ItemCode", typeof(string));
						table.Columns.Add("ItemName", typeof(string));
						table.Columns.Add("SaleQty", typeof(double));
						table.Columns.Add("SaleValue", typeof(double));
						// CompQty and CompValue hold the quantity and net value of lines from
						// status Q orders, and SaleQty and SaleValue hold the rest, so each line's
						// figures land in exactly one pair.
						table.Columns.Add("CompQty", typeof(double));
						table.Columns.Add("CompValue", typeof(double));
						table.Columns.Add("groupvalue", typeof(string));
						// optDetail selects RERP_ITEM_SALES; otherwise the consolidated layout is
						// used. Both layouts are given the same table with identical columns.
						if (optDetail.Checked)
							repd = new RERP_ITEM_SALES();
						else
							repd = new RERP_ITEM_SALES_CONSOLIDATED();
						DataSet ds_rpt = new DataSet();
						SqlDataAdapter sda = new SqlDataAdapter();
						// Item queries filter on ItemID directly and sort by ITEMID. Group,
						// category and kitchen queries filter through POS_ITEM_MST and have no
						// ORDER BY, so the query does not fix their row order. If none of the four
						// options is checked, sda stays the empty adapter created just above.
						if (optItem.Checked)
						{
							// The four variants follow the same rule as the ticketing branch: an
							// empty txtfrom drops the range, and an empty cbopos.Text drops
							// a.POSID=@pos.
							if (txtfrom.Text == "")
							{
								if (cbopos.Text == "")
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " order by a.ITEMID ", @global.conn);
								else
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos order by a.ITEMID", @global.conn);
							}
							else if (cbopos.Text == "")
							{
								// With a range and no outlet, lines are limited to ItemIDs from
								// @from to @to across all outlets of the property.
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  a.ItemID>=@from and a.ItemID<=@to and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " order by a.ITEMID ", @global.conn);
							}
							else
							{
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  a.ITEMID=c.ID and   a.ItemID>=@from and a.ItemID<=@to and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos order by a.ITEMID ", @global.conn);
							}
						}
						else if (optGroup.Checked)
						{
							// Group queries also select a.GRPID, which the row loop passes to
							// findgroupname. The range is applied to GrpID in POS_CAT_MST, reached
							// through each item's master CATID, so an item is kept when its
							// category's group lies between @from and @to.
							if (txtfrom.Text == "")
							{
								if (cbopos.Text == "")
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ", @global.conn);
								else
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", @global.conn);
							}
							else if (cbopos.Text == "")
							{
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where   a.ITEMID=c.ID and  b.sts<>'C' and   a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to)) ", @global.conn);
							}
							else
							{
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where   a.ITEMID=c.ID and  b.sts<>'C' and   a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to)) ", @global.conn);
							}
						}
						else if (optCategory.Checked)
						{
							// Category queries keep items whose master CATID lies in the range.
							// They select no GRPID, so the loop derives the category name from
							// ITEMID instead.
							if (txtfrom.Text == "")
							{
								if (cbopos.Text == "")
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ", @global.conn);
								else
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", @global.conn);
							}
							else if (cbopos.Text == "")
							{
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  and ITEMID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to)  ", @global.conn);
							}
							else
							{
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos and ItemID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to)", @global.conn);
							}
						}
						else if (optKitchen.Checked)
						{
							// Kitchen queries apply the range to KITID in POS_ITEM_MST. The loop
							// derives the kitchen name from ITEMID.
							if (txtfrom.Text == "")
							{
								if (cbopos.Text == "")
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where   a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ", @global.conn);
								else
									sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where   a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", @global.conn);
							}
							else if (cbopos.Text == "")
							{
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATa b,POS_ITEM_MST c  where   a.ITEMID=c.ID and   b.sts<>'C' and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and ItemID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to) ", @global.conn);
							}
							else
							{
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where   a.ITEMID=c.ID and   b.sts<>'C' and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  and Itemid in(Select id from POS_Item_Mst where KITID >=@from and KITID<=@to)", @global.conn);
							}
						}

						// If no grouping option was checked, SelectCommand is null and this call
						// returns; the Fill below then throws, and the catch reports it.
						addFilterParameters(sda.SelectCommand);
						sda.Fill(ds_rpt);
						// Excel output merges lines by resolved item name, while the viewer path
						// keeps one row per line. The merge ignores outlet and item code: two
						// outlets selling the same name end up in one row, carrying the first
						// line's Property, ItemCode, POS and groupvalue.
						if (chkexcel.Checked)
						{
							foreach (DataRow dr in ds_rpt.Tables[0].Rows)
							{
								// The name is resolved here only to look for a matching row. A new
								// row resolves it again below, by the same Item_Open rule.
								string itemname = "";
								if (Convert.ToBoolean(dr["Item_Open"]))
								{
									itemname = finditemname(dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["POSID"].ToString(), Convert.ToDateTime(dr["Dt"]), dr["S_No"].ToString());
								}
								else
									itemname = dr["ITEM_DESC"].ToString();
								bool flag = false;
								// This is a linear scan of the rows built so far, so the cost
								// grows with lines times distinct names. dr1["itemname"] reaches
								// the ItemName column because DataRow column lookup falls back to
								// a case-insensitive match.
								foreach (DataRow dr1 in table.Rows)
								{
									if (dr1["itemname"].ToString() == itemname)
									{
										// A status Q line adds to the comp pair, and any other
										// line adds to the sale pair. For example, Tea 2 for 40
										// followed by a Q line of Tea 1 for 20 gives one row:
										// SaleQty 2, SaleValue 40, CompQty 1, CompValue 20.
										if (dr["Sts"].ToString() == "Q")
										{
											dr1["CompQty"] = Convert.ToDouble(dr1["CompQty"]) + Convert.ToDouble(dr["ITEM_QTY"]);
											dr1["CompValue"] = Convert.ToDouble(dr1["CompValue"]) + Convert.ToDouble(Convert.ToDouble(dr["amt"]));
										}
										else
										{
											dr1["SaleQty"] = Convert.ToDouble(dr1["SaleQty"]) + Convert.ToDouble(dr["ITEM_QTY"]);
											dr1["SaleValue"] = Convert.ToDouble(dr1["SaleValue"]) + Convert.ToDouble(dr["amt"].ToString());
										}

										// Rows are added only when no name matches, so the table
										// holds at most one row per name, and this flag is set by
										// at most one row for each fetched line.
										flag = true;
									}
								}

								if (flag == false)
								{
									dnew = table.NewRow();
									dnew["Property"] = dr["Property_ID"].ToString();
									dnew["ItemCode"] = dr["ITEMID"].ToString();
									if (Convert.ToBoolean(dr["Item_Open"]))
									{
										dnew["ItemName"] = finditemname(dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["POSID"].ToString(), Convert.ToDateTime(dr["Dt"]), dr["S_No"].ToString());
									}
									else
										dnew["ItemName"] = dr["ITEM_DESC"].ToString();
									dnew["POS"] = findposname(dr["POSID"].ToString());
									// The first line for a name decides which pair starts
									// non-zero. For example, a Q line of 3 at 20 starts the row
									// with CompQty 3 and CompValue 60, and sale 0.
									if (dr["Sts"].ToString() == "Q")
									{
										dnew["SaleQty"] = 0;
										dnew["SaleValue"] = 0;
										dnew["CompQty"] = Convert.ToDouble(dr["ITEM_QTY"].ToString());
										dnew["CompValue"] = Convert.ToDouble(dr["amt"].ToString());
									}
									else
									{
										dnew["SaleQty"] = Convert.ToDouble(dr["ITEM_QTY"].ToString());
										dnew["SaleValue"] = Convert.ToDouble(dr["amt"].ToString());
										dnew["CompQty"] = 0;
										dnew["CompValue"] = 0;
									}

									// groupvalue follows the option that chose the query. In this
									// branch only the group queries return GRPID, and that column
									// is read only under optGroup, so it exists whenever it is
									// accessed.
									if (optGroup.Checked)
									{
										dnew["groupvalue"] = findgroupname(dr["GRPID"].ToString());
									}
									else if (optCategory.Checked)
									{
										dnew["groupvalue"] = findcategoryname(dr["ITEMID"].ToString());
									}
									else if (optKitchen.Checked)
									{
										dnew["groupvalue"] = findkitchenname(dr["ITEMID"].ToString());
									}
									else
									{
										dnew["groupvalue"] = "";
									}

									table.Rows.Add(dnew);
								}
							}
						}
						else
						{
							// Viewer path: one row per fetched line, using the same name, status
							// and groupvalue rules as the Excel path, without merging.
							foreach (DataRow dr in ds_rpt.Tables[0].Rows)
							{
								dnew = table.NewRow();
								dnew["Property"] = dr["Property_ID"].ToString();
								dnew["ItemCode"] = dr["ITEMID"].ToString();
								if (Convert.ToBoolean(dr["Item_Open"]))
								{
									dnew["ItemName"] = finditemname(dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["POSID"].ToString(), Convert.ToDateTime(dr["Dt"]), dr["S_No"].ToString());
								}
								else
									dnew["ItemName"] = dr["ITEM_DESC"].ToString();
								dnew["POS"] = findposname(dr["POSID"].ToString());
								// A line from a status Q order moves its quantity and amount into
								// the comp pair and zeroes the sale pair. For example, 3 at 20
								// gives CompQty 3 and CompValue 60.
								if (dr["Sts"].ToString() == "Q")
								{
									dnew["SaleQty"] = 0;
									dnew["SaleValue"] = 0;
									dnew["CompQty"] = Convert.ToDouble(dr["ITEM_QTY"].ToString());
									dnew["CompValue"] = Convert.ToDouble(dr["amt"].ToString());
								}
								else
								{
									dnew["SaleQty"] = Convert.ToDouble(dr["ITEM_QTY"].ToString());
									dnew["SaleValue"] = Convert.ToDouble(dr["amt"].ToString());
									dnew["CompQty"] = 0;
									dnew["CompValue"] = 0;
								}

								if (optGroup.Checked)
								{
									dnew["groupvalue"] = findgroupname(dr["GRPID"].ToString());
								}
								else if (optCategory.Checked)
								{
									dnew["groupvalue"] = findcategoryname(dr["ITEMID"].ToString());
								}
								else if (optKitchen.Checked)
								{
									dnew["groupvalue"] = findkitchenname(dr["ITEMID"].ToString());
								}
								else
								{
									dnew["groupvalue"] = "";
								}

								table.Rows.Add(dnew);
							}
						}

						// The report object is filled on both paths, including Excel output, where
						// it is never shown.
						repd.SetDataSource(table);
						sda = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
						ds_rpt = new DataSet();
						sda.Fill(ds_rpt);
						repd.Subreports[0].SetDataSource(ds_rpt.Tables[0]);
						// The summary adds settlement, bill and tax totals into subreports 2, 1
						// and 3 and sets formula S to 'Y'. These queries filter on DT and, when an
						// outlet is chosen, on POSID. The item range and grouping options do not
						// apply to them.
						if (chksummary.Checked)
						{
							SqlDataAdapter summaryAdapter;
							// Each summary query is chosen again by cbopos.Text. summaryAdapter is
							// reassigned three times, and each new adapter gets its own parameters
							// before its Fill.
							if (cbopos.Text == "")
							{
								// Settlement totals: Amount summed per settlement description and
								// outlet description within the dates.
								summaryAdapter = new SqlDataAdapter("select sum(Amount),SETT_DESC,POS_DESC from POS_REC_TRN_Data a, POS_POS_MST b,POS_SETTLEMENT_MST c where a.SETTID=c.ID and a.POSID=b.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' group by SETT_DESC,POS_DESC ", @global.conn);
							}
							else
							{
								summaryAdapter = new SqlDataAdapter("select sum(Amount),SETT_DESC,POS_DESC from POS_REC_TRN_Data a, POS_POS_MST b,POS_SETTLEMENT_MST c where a.SETTID=c.ID and a.POSID=b.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and POSID=@pos group by SETT_DESC,POS_DESC ", @global.conn);
							}

							addFilterParameters(summaryAdapter.SelectCommand);
							DataSet SaleSettles = new DataSet();
							// Fill names the table Sett, and because the DataSet is new, Tables[0]
							// is that same table.
							summaryAdapter.Fill(SaleSettles, "Sett");
							repd.Subreports[2].SetDataSource(SaleSettles.Tables[0]);
							if (cbopos.Text == "")
							{
								// Bill totals per outlet description: the lowest and highest
								// Bill_No, the summed Total and the summed DISC. With bills 101 to
								// 140 in the range, minBill is 101 and maxBill is 140.
								summaryAdapter = new SqlDataAdapter("select min(Bill_No) as minBill,max(Bill_No) as maxBill,sum(Total) as Total, POS_DESC,sum(DISC) as DiscAmt from POS_BILL_TRN_DATA a, POS_POS_MST b where a.POSID=b.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' group by POS_DESC ", @global.conn);
							}
							else
							{
								summaryAdapter = new SqlDataAdapter("select min(Bill_No) as minBill,max(Bill_No) as maxBill,sum(Total) as Total, POS_DESC,sum(DISC) as DiscAmt from POS_BILL_TRN_Data a, POS_POS_MST b where a.POSID=b.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and POSID=@pos group by POS_DESC ", @global.conn);
							}

							addFilterParameters(summaryAdapter.SelectCommand);
							DataSet SaleBills = new DataSet();
							summaryAdapter.Fill(SaleBills, "Bill");
							repd.Subreports[1].SetDataSource(SaleBills.Tables[0]);
							if (cbopos.Text == "")
							{
								// Tax totals per outlet and tax name: the taxed base TaxONAMT
								// summed as amt and the tax TaxAMT summed as tax.
								summaryAdapter = new SqlDataAdapter("select sum(TaxONAMT) as amt,sum(TaxAMT) as tax,POS_DESC,TaxName from POS_TAX_TRN_Data a, POS_POS_MST b,POS_TAXCODE c where a.TAXID=c.ID and a.POSID=b.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' group by POS_DESC,TaxName ", @global.conn);
							}
							else
							{
								summaryAdapter = new SqlDataAdapter("select sum(TaxONAMT) as amt,sum(TaxAMT) as tax,POS_DESC,TaxName from POS_TAX_TRN_Data a, POS_POS_MST b,POS_TAXCODE c where a.TAXID=c.ID and a.POSID=b.ID and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and POSID=@pos group by POS_DESC,TaxName ", @global.conn);
							}

							addFilterParameters(summaryAdapter.SelectCommand);
							DataSet SaleTax = new DataSet();
							summaryAdapter.Fill(SaleTax, "Tax");
							repd.Subreports[3].SetDataSource(SaleTax.Tables[0]);
							// S is set to the literal 'Y' only here. When chksummary is clear, the
							// formula keeps whatever value the report itself defines.
							repd.DataDefinition.FormulaFields["S"].Text = "'Y'";
						}

						// Excel output skips the viewer entirely. header holds the company name
						// and details holds the date title; both are passed as plain text with the
						// merged table.
						if (chkexcel.Checked)
						{
							// flagretail, computed at the top of this branch, decides which export
							// routine receives the table.
							if (flagretail)
							{
								string header = @global.objmain.getCompName();
								string details = "Item Sales Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy");
								openexcelSheetItemRetail(header, details, table);
							}
							else
							{
								string header = @global.objmain.getCompName();
								string details = "Item Sales Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy");
								openexcelSheetItem(header, details, table);
							}
						}
						else
						{
							// The header formula is set only for the viewer path; the Excel path
							// passes its title as plain text, without the formula quoting.
							CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition formua = repd.DataDefinition.FormulaFields["header"];
							formua.Text = "'Item Sales Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
							@global.objmain.showReportViewer(repd);
						}
					}
				}
				else if (ReportFlag == "T")
				{
					// The tax report first reads four tax labels from POS_Config. If the table has
					// no row, they stay empty and the tax1 to tax4 formulas get empty strings.
					string tax1 = "";
					string tax2 = "";
					string tax3 = "";
					string tax4 = "";
					SqlDataReader reader;
					SqlCommand cmd = new SqlCommand();
					cmd.CommandText = "select tax1,tax2,tax3,Tax4 from POS_Config";
					cmd.Connection = @global.conn;
					// ExecuteReader needs @global.conn to be open already; unlike an adapter's
					// Fill, it does not open the connection itself.
					reader = cmd.ExecuteReader();
					// Only the first row of POS_Config is read.
					if (reader.Read())
					{
						tax1 = reader["tax1"].ToString();
						tax2 = reader["tax2"].ToString();
						tax3 = reader["tax3"].ToString();
						tax4 = reader["tax4"].ToString();
					}
					// The reader is disposed before any Fill on the same connection, because a
					// SqlConnection allows only one open data reader at a time unless multiple
					// active result sets are enabled.
					reader.Dispose();
					cmd.Dispose();
					// The tax table keeps the gross amount and discount separately, plus four
					// per-line tax values and the HSN code. It has no status column, because
					// excluded orders never reach it.
					DataTable table = new DataTable("ItemTaxReport");
					table.Clear();
					table.Columns.Add("Property", typeof(string));
					table.Columns.Add("POS", typeof(string));
					table.Columns.Add("ItemCode", typeof(string));
					table.Columns.Add("ItemName", typeof(string));
					table.Columns.Add("HSN", typeof(string));
					table.Columns.Add("qty", typeof(double));
					table.Columns.Add("Amount", typeof(double));
					table.Columns.Add("Discount", typeof(double));
					table.Columns.Add("tax1", typeof(double));
					table.Columns.Add("tax2", typeof(double));
					table.Columns.Add("tax3", typeof(double));
					table.Columns.Add("tax4", typeof(double));
					DataRow dnew;
					// This plain ReportDocument is replaced at once by one of the two typed tax
					// layouts.
					repd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					if (optDetail.Checked)
						repd = new RERP_ITEM_TAX_DETAIL();
					else
						repd = new RERP_ITEM_TAX_DETAIL_CONSOLIDATED();
					DataSet ds_rpt = new DataSet();
					SqlDataAdapter sda = new SqlDataAdapter();
					// Tax queries take amt as gross quantity times rate and disc as its percentage
					// share: 3 × 100 with ITEM_DISC 5 gives amt 300 and disc 15. item_tax1 to
					// item_tax4 are read as t1 to t4 without recomputation. The same range and
					// outlet variants apply as in the sales report.
					if (optItem.Checked)
					{
						if (txtfrom.Text == "")
						{
							// The tax report leaves out the lines of every order with status C, Q or
							// O for the same property and range. An order is matched on its number,
							// outlet and date, since numbers repeat across outlets and days.
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b,POS_ITEM_MST c where a.ITEMID=c.ID and b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + ") and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where a.ITEMID=c.ID and  b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// With a range and no outlet, lines are limited to itemIDs from @from
							// to @to. The exclusion subquery is limited to the property and dates
							// but not to an outlet.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a, POS_ITEM_MST c where a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and  b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.itemID>=@from and a.itemID<=@to and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_DATA a, POS_ITEM_MST c where  a.ITEMID=c.ID and   a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and  b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.itemID>=@from and a.itemID<=@to and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", @global.conn);
						}
					}
					else if (optGroup.Checked)
					{
						if (txtfrom.Text == "")
						{
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where a.ITEMID=c.ID and a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where  a.ITEMID=c.ID and a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.PosID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// The group range again goes through each item's category to
							// POS_CAT_MST.GrpID. No GRPID column is selected, because tax rows
							// carry no group value.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c where a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to))  ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to))  ", @global.conn);
						}
					}
					else if (optCategory.Checked)
					{
						if (txtfrom.Text == "")
						{
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and   a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " )  and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and   a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos )  and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  ", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// The category range is applied to CATID in the item master, through
							// a.ITEMID.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " )  and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  and a.ITEMID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to) ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  and a.ITEMID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to) ", @global.conn);
						}
					}
					else if (optKitchen.Checked)
					{
						if (txtfrom.Text == "")
						{
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "   ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  ", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// The kitchen range is applied to KITID in the item master. The rest
							// of the query matches the kitchen variant without a range.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and  a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  and ItemID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to) ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSid=@pos ) and  a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSid=@pos  and Itemid in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to) ", @global.conn);
						}
					}
					// As in the sales branch, a null SelectCommand from an unchecked option makes
					// this call return, and the following Fill throws into the catch.
					addFilterParameters(sda.SelectCommand);
					sda.Fill(ds_rpt);
					// Every line the query returns becomes a row. Status filtering is done
					// entirely by the NOT IN subquery, so this loop needs no Q check.
					foreach (DataRow dr in ds_rpt.Tables[0].Rows)
					{
						dnew = table.NewRow();
						dnew["Property"] = dr["Property_ID"].ToString();
						dnew["ItemCode"] = dr["ITEMID"].ToString();
						// HSN_Code comes from the item master, so each line shows the master's
						// current code rather than a value stored on the line.
						dnew["HSN"] = dr["HSN_Code"].ToString();
						if (Convert.ToBoolean(dr["Item_Open"]))
						{
							dnew["ItemName"] = finditemname(dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["POSID"].ToString(), Convert.ToDateTime(dr["Dt"]), dr["S_No"].ToString());
						}
						else
							dnew["ItemName"] = dr["ITEM_DESC"].ToString();
						dnew["qty"] = Convert.ToDouble(dr["qty"].ToString());
						dnew["POS"] = findposname(dr["POSID"].ToString());
						// "amount" and "discount" reach the Amount and Discount columns through
						// case-insensitive lookup. discount receives the text of disc, which
						// DataRow converts to the column's double type on assignment.
						dnew["amount"] = Convert.ToDouble(dr["amt"].ToString());
						dnew["discount"] = dr["disc"].ToString();
						// The four line taxes are copied as fetched; their headings come from the
						// POS_Config labels set on the report below.
						dnew["tax1"] = Convert.ToDouble(dr["t1"].ToString());
						dnew["tax2"] = Convert.ToDouble(dr["t2"].ToString());
						dnew["tax3"] = Convert.ToDouble(dr["t3"].ToString());
						dnew["tax4"] = Convert.ToDouble(dr["t4"].ToString());
						table.Rows.Add(dnew);
					}

					repd.SetDataSource(table);
					sda = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
					ds_rpt = new DataSet();
					sda.Fill(ds_rpt);
					repd.Subreports[0].SetDataSource(ds_rpt.Tables[0]);
					// The title formula is quoted as a string literal, with the dates in
					// dd/MM/yyyy.
					CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition rptheader = repd.DataDefinition.FormulaFields["header"];
					rptheader.Text = "'Item Wise Tax Collection Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					// Labels from POS_Config go into formulas named tax1 to tax4. These are
					// separate from the per-line tax1 to tax4 data columns that share the names.
					repd.DataDefinition.FormulaFields["tax1"].Text = "'" + tax1 + "'";
					repd.DataDefinition.FormulaFields["tax2"].Text = "'" + tax2 + "'";
					repd.DataDefinition.FormulaFields["tax3"].Text = "'" + tax3 + "'";
					repd.DataDefinition.FormulaFields["tax4"].Text = "'" + tax4 + "'";
					@global.objmain.showReportViewer(repd);
				}
				else if (ReportFlag == "M")
				{
					string tax1 = "";
					string tax2 = "";
					string tax3 = "";
					string tax4 = "";
					SqlDataReader reader;
					SqlCommand cmd = new SqlCommand();
					cmd.CommandText = "select tax1,tax2,tax3,tax4 from POS_Config";
					cmd.Connection = @global.conn;
					reader = cmd.ExecuteReader();
					if (reader.Read())
					{
						tax1 = reader["tax1"].ToString();
						tax2 = reader["tax2"].ToString();
						tax3 = reader["tax3"].ToString();
						tax4 = reader["tax4"].ToString();
					}
					// As in the tax branch, the reader is closed before the adapters below use the
					// same connection.
					reader.Dispose();
					cmd.Dispose();
					// Each row carries quantity, sale value net of discount, and cost value. No
					// profit figure is computed in this loop.
					DataTable table = new DataTable("ItemMarginReport");
					table.Clear();
					table.Columns.Add("Property", typeof(string));
					table.Columns.Add("POS", typeof(string));
					table.Columns.Add("ItemCode", typeof(string));
					table.Columns.Add("ItemName", typeof(string));
					table.Columns.Add("qty", typeof(double));
					table.Columns.Add("SalVal", typeof(double));
					table.Columns.Add("CostVal", typeof(double));
					DataRow dnew;
					repd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					// optDetail selects RERP_ITEM_MARGIN_REPORT; otherwise the consolidated margin
					// layout is used with the same table.
					if (optDetail.Checked)
						repd = new RERP_ITEM_MARGIN_REPORT();
					else
						repd = new RERP_ITEM_MARGIN_REPORT_CONSOLIDATED();
					DataSet ds_rpt = new DataSet();
					SqlDataAdapter sda = new SqlDataAdapter();
					// Profit queries exclude only orders with status C, so lines from status Q and
					// O orders are counted and costed here, unlike in the tax report. amt and disc
					// are the gross amount and the discount, as in the tax queries.
					if (optItem.Checked)
					{
						if (txtfrom.Text == "")
						{
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c where  a.ITEMID=c.ID and   a.Order_no not in(Select Order_no from POS_ORDER_TRN_DATA b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + ") and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c where   a.ITEMID=c.ID and   a.Order_no not in(Select Order_no from POS_ORDER_TRN_DATA b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  ", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// The item range applies to a.ItemId, across all outlets of the
							// property.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where   a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and  b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.ItemId>=@from and a.ItemId<=@to and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "   ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where   a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and  b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSid=@pos ) and a.Itemid>=@from and a.Itemid<=@to and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSid=@pos  ", @global.conn);
						}
					}
					else if (optGroup.Checked)
					{
						if (txtfrom.Text == "")
						{
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.Posid=@pos  ", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// The group range goes through POS_CAT_MST, reached from each item's
							// catid.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where   a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.ITEMID in(Select id from POS_Item_Mst where catid in(select id from POS_CAT_MST where Grpid>=@from and Grpid<=@to))   ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_DAta b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.posid=@pos  and a.ITEMID in(Select id from POS_Item_Mst where catid in(select id from POS_CAT_MST where GrpID>=@from and Grpid<=@to)) ", @global.conn);
						}
					}
					else if (optCategory.Checked)
					{
						if (txtfrom.Text == "")
						{
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where   a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " )  and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString(), @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where   a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos )  and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSid=@pos  ", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// The category range is applied to catid in POS_Item_Mst, through
							// a.ITEMID.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " )  and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "  and a.ITEMID in(Select id from POS_Item_Mst where catid >=@from and catid<=@to)  ", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSid=@pos and a.Itemid in(Select ID from POS_Item_Mst where catid >=@from and catid<=@to) ", @global.conn);
						}
					}
					else if (optKitchen.Checked)
					{
						if (txtfrom.Text == "")
						{
							if (cbopos.Text == "")
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + "   ", @global.conn);
							else
								sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos  ", @global.conn);
						}
						else if (cbopos.Text == "")
						{
							// The kitchen range is applied to KITID in POS_Item_Mst.
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " ) and  a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.ITEMID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to)", @global.conn);
						}
						else
						{
							sda = new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.POSID=a.POSID and b.dt=a.dt and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and b.POSID=@pos ) and  a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Property_ID=" + @global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos and a.ITEMID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to)", @global.conn);
						}
					}
					// Parameters are bound to whichever adapter the option chain left in sda. A
					// null SelectCommand again ends in the catch at Fill.
					addFilterParameters(sda.SelectCommand);
					sda.Fill(ds_rpt);
					foreach (DataRow dr in ds_rpt.Tables[0].Rows)
					{
						dnew = table.NewRow();
						dnew["Property"] = dr["Property_ID"].ToString();
						dnew["ItemCode"] = dr["ITEMID"].ToString();
						// Open items are named by the same finditemname lookup as in the other
						// reports.
						if (Convert.ToBoolean(dr["Item_Open"]))
						{
							dnew["ItemName"] = finditemname(dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["POSID"].ToString(), Convert.ToDateTime(dr["Dt"]), dr["S_No"].ToString());
						}
						else
							dnew["ItemName"] = dr["ITEM_DESC"].ToString();
						dnew["qty"] = Convert.ToDouble(dr["qty"].ToString());
						dnew["POS"] = findposname(dr["POSID"].ToString());
						// SalVal is the gross amount less the discount: 3 at 40 with ITEM_DISC 10
						// gives 120 − 12 = 108.
						dnew["SalVal"] = Convert.ToDouble(dr["amt"].ToString()) - Convert.ToDouble(dr["disc"].ToString());
						// For operation types "O" and "G", the unit cost comes from findCostPrice
						// for the outlet and item over the whole picked range, called once per
						// line. Otherwise it is the master Item_Cost: for example, 3 × 40 = 120.
						if (@global.objmain.Get_OperationType() == "O" || @global.objmain.Get_OperationType() == "G")
							dnew["CostVal"] = Convert.ToDouble(dr["qty"].ToString()) * findCostPrice(dr["POSID"].ToString(), dr["ITEMID"].ToString(), dateTimePicker1.Value, dateTimePicker2.Value);
						else
							dnew["CostVal"] = Convert.ToDouble(dr["qty"].ToString()) * Convert.ToDouble(dr["Item_Cost"].ToString());
						table.Rows.Add(dnew);
					}

					// Cost and sale values reach the report only through this table; subreport 0
					// again gets the POS_COMP rows.
					repd.SetDataSource(table);
					sda = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
					ds_rpt = new DataSet();
					sda.Fill(ds_rpt);
					repd.Subreports[0].SetDataSource(ds_rpt.Tables[0]);
					// This layout's title formula is named hd, not header as in the sales and tax
					// reports.
					CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition rptheader = repd.DataDefinition.FormulaFields["hd"];
					rptheader.Text = "'Item Profit Analysis Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					@global.objmain.showReportViewer(repd);
					// Only this branch resets the cursor after success; the "I" and "T" branches
					// leave it to the catch or to the next cursor change.
					Cursor.Current = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				// Any failure in a query, name lookup, conversion or report call ends here: the
				// cursor is reset and only the exception's message is shown.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message.ToString(), "Error");
			}
		}
	}
}
