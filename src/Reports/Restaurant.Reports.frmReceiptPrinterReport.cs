/*
 * Builds plain-text restaurant reports for the date range in lblfromDate and lblToDate and either
 * shows them in richTextBox1 or sends them to PrintReport. ReportShow first reads the company
 * header and tidies status values, then tests each opt* control in turn; each checked option runs
 * its own SQL queries and appends fixed-width lines of roughly 40 to 42 characters to a string.
 * The checked entries of lstpos (POS IDs), checkedListBox1 (terminals, shifts, payment modes,
 * users, groups, kitchens or sub-categories, depending on the option) and checkedListBox2 (shifts)
 * are the shared state that filters every query. An empty selection in these lists is turned into
 * "all checked" on the control itself before querying. Any exception anywhere ends the method with
 * an error message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmReceiptPrinterReport : Form
    {
        /// <summary>
        /// Produces every selected report. With bolshow true the text goes into richTextBox1; with
        /// false, five blank lines and a trailing control sequence are added and the text goes to
        /// PrintReport. The option tests below are separate if statements, not an else-if chain. If
        /// more than one option were checked, each report would be built in turn, and when showing,
        /// the last one would overwrite richTextBox1. Only the terminal branch picks a single
        /// sub-report through if/else.
        /// </summary>
        void ReportShow(bool bolshow)
        {
            try
            {
                // str, str1 and str2 hold the company name and two address lines. Every report
                // starts with str on its own line and adds str1 and str2 only when they are not
                // empty.
                string str, str1, str2;
                SqlCommand sqlcom1 = new SqlCommand();
                sqlcom1.CommandText = "Select * from POS_Comp";
                sqlcom1.Connection = global.conn;
                // Only the first row of POS_Comp is read. If the table has no rows, the three
                // strings stay empty, so each report begins with a blank line and has no address
                // lines.
                SqlDataReader sqladr = sqlcom1.ExecuteReader();

                str = ""; str1 = ""; str2 = "";

                if (sqladr.Read())
                {
                    str = sqladr["Comp_Name"].ToString();
                    str1 = sqladr["add1"].ToString();
                    str2 = sqladr["add2"].ToString();

                }
                // The reader is disposed here, before global.conn is used again for the updates
                // and report queries below. On a connection without multiple active result sets, a
                // second command cannot run while a reader is still open.
                sqladr.Dispose();
                sqlcom1.Dispose();


                // Runs on every call, before any report is built, whether showing or printing.
                // NULL status values in the two item transaction tables are rewritten in the
                // database as empty strings. In SQL a NULL never satisfies a test such as STS<>'C'
                // or STS='Q', so rows with NULL would otherwise drop out of every status
                // comparison made on these tables.
                global.ExecuteNonQuery("update POS_ITEM_TRN_HIS Set STS='' where STS is null");
                global.ExecuteNonQuery("update POS_ITEM_TRN Set STS='' where STS is null");

                // Clearing first means the box ends up empty rather than showing an earlier report
                // in three cases: no option is checked, the payout date check returns early, or an
                // exception stops the method.
                richTextBox1.Text = "";
                // The wait cursor is set here for the whole build. Only the POS sale summary
                // branch sets Cursors.Default again before its output.
                Cursor.Current = Cursors.WaitCursor;
                // Terminal-wise reports. optsale lists bills, optDetail lists bill receipts, and
                // anything else sums receipts per payment mode. In all three, the checked items of
                // checkedListBox1 are terminal values, matched by their text against the IPADD
                // column.
                if (optterminal.Checked)
                {
                    if (optsale.Checked)
                    {
                        string tax1, tax2, tax3, tax4;
                        tax1 = ""; tax2 = ""; tax3 = ""; tax4 = "";
                        // Reads the four tax labels from the first POS_Config row and uses them as
                        // column headings, each right-aligned in six characters. If there is no
                        // row, the labels stay empty and the heading shows blanks in their place.
                        sqlcom1.CommandText = "select tax1,tax2,tax3,Tax4 from POS_Config";
                        sqlcom1.Connection = global.conn;
                        sqladr = sqlcom1.ExecuteReader();

                        if (sqladr.Read())
                        {
                            tax1 = sqladr["tax1"].ToString();
                            tax2 = sqladr["tax2"].ToString();
                            tax3 = sqladr["tax3"].ToString();
                            tax4 = sqladr["tax4"].ToString();
                        }
                        sqladr.Dispose();
                        sqlcom1.Dispose();

                        string pos = "";
                        // Builds a quoted, comma-separated list of checked POS IDs for an SQL IN
                        // clause. For example, IDs 3 and 7 give "'3','7',", and the trailing comma
                        // is cut off further down. An empty string means no POS is checked, which
                        // picks the query variant without a POSID condition.
                        foreach (DataRowView r in lstpos.CheckedItems)
                        {

                            DataRow dr = r.Row;
                            pos = pos + "'" + dr["ID"].ToString() + "',";
                        }

                        // If no terminal is checked, every terminal is checked on the control
                        // itself. The loop below then reports all terminals, and the user sees the
                        // full selection afterwards. ss ends up holding the last checked item's
                        // text; only whether it is empty matters.
                        if (checkedListBox1.Visible)
                        {
                            string ss = "";
                            foreach (object c in checkedListBox1.CheckedItems)
                            {
                                ss = c.ToString();
                            }
                            if (ss == "")
                            {
                                for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                                {
                                    checkedListBox1.SetItemChecked(i, true);
                                }
                            }

                        }

                        // Drops the last comma, so "'3','7'," becomes "'3','7'". The guard matters
                        // because Substring on an empty string with length -1 would throw.
                        if (pos != "") pos = pos.Substring(0, pos.Length - 1);

                        string MStr = "";
                        MStr = str + "\n";
                        if (str1 != "")

                            MStr = MStr + str1 + "\n";
                        if (str2 != "")
                            MStr = MStr + str2 + "\n";

                        // The label texts are parsed with Convert.ToDateTime under the current
                        // culture. The header prints them as dd/MM/yyyy, while the queries use
                        // yyyy/MM/dd. Text that does not parse throws FormatException, which lands
                        // in the catch at the end of the method.
                        MStr = MStr + "Sale Report From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        MStr = MStr + "------------------------------------------" + "\n";
                        // Heading width: "Bill No.    Amount" is 18 characters and each of the
                        // four tax labels adds 6, giving 42, which matches the dashed rules.
                        MStr = MStr + "Bill No.    Amount" + tax1.PadLeft(6) + tax2.PadLeft(6) + tax3.PadLeft(6) + tax4.PadLeft(6) + "\n";
                        MStr = MStr + "------------------------------------------" + "\n";
                        // The Tot* values add up across all terminals for the final Total lines.
                        // The Ter* values declared inside the loop restart at zero for each
                        // terminal.
                        Double TotAmt = 0, TotTax1 = 0, TotTax2 = 0, TotTax3 = 0, TotTax4 = 0;

                        // Bill lines and totals are produced only while checkedListBox1 is
                        // visible. If it is hidden, this report contains the header and nothing
                        // else.
                        if (checkedListBox1.Visible)
                        {
                            foreach (object c in checkedListBox1.CheckedItems)
                            {
                                Double TerAmt = 0, TerTax1 = 0, TerTax2 = 0, TerTax3 = 0, TerTax4 = 0;
                                // Each terminal gets a heading line showing its item text,
                                // followed by its bills and a two-line subtotal.
                                MStr = MStr + "Terminal : " + c.ToString() + "\n";
                                SqlDataAdapter dr;
                                if (pos == "")
                                {
                                    dr = new SqlDataAdapter("SELECT a.Bill_no as BillNo,convert(float,a.Total) as Amt,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4 FROM pos_BILL_TRN_data a where  IPADD='" + c.ToString() + "' and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' ", global.conn);
                                }
                                else
                                {
                                    // Same query, restricted to the checked POS IDs through the IN
                                    // list built above.
                                    dr = new SqlDataAdapter("SELECT a.Bill_no as BillNo,convert(float,a.Total) as Amt,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4 FROM pos_BILL_TRN_data a where   IPADD='" + c.ToString() + "' and  a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and STS<>'C' and posid in(" + pos + ")", global.conn);
                                }
                                DataSet ds = new DataSet();
                                dr.Fill(ds);
                                foreach (DataRow dr1 in ds.Tables[0].Rows)
                                {
                                    // Bill values use default double formatting rather than
                                    // "0.00", so 125.5 prints as "125.5" while the totals below
                                    // always show two decimals. BillNo takes 10 columns, Amt 8 and
                                    // each tax 6, matching the heading.
                                    MStr = MStr + dr1["BillNo"].ToString().PadRight(10) + dr1["Amt"].ToString().PadLeft(8) + dr1["Tax1"].ToString().PadLeft(6) + dr1["Tax2"].ToString().PadLeft(6) + dr1["Tax3"].ToString().PadLeft(6) + dr1["Tax4"].ToString().PadLeft(6) + "\n";
                                    TotAmt = TotAmt + Convert.ToDouble(dr1["Amt"]);
                                    TerAmt = TerAmt + Convert.ToDouble(dr1["Amt"]);
                                    TotTax1 = TotTax1 + Convert.ToDouble(dr1["Tax1"]);
                                    TerTax1 = TerTax1 + Convert.ToDouble(dr1["Tax1"]);
                                    TotTax2 = TotTax2 + Convert.ToDouble(dr1["Tax2"]);
                                    TerTax2 = TerTax2 + Convert.ToDouble(dr1["Tax2"]);
                                    TotTax3 = TotTax3 + Convert.ToDouble(dr1["Tax3"]);
                                    TerTax3 = TerTax3 + Convert.ToDouble(dr1["Tax3"]);
                                    TotTax4 = TotTax4 + Convert.ToDouble(dr1["Tax4"]);
                                    TerTax4 = TerTax4 + Convert.ToDouble(dr1["Tax4"]);
                                }
                                MStr = MStr + "------------------------------------------" + "\n";
                                // Terminal totals are split over two lines to fit the width. On
                                // the first line, the 9-character label plus 11 ends the amount at
                                // column 20, Tax2 ends at 31 and Tax4 at 42. On the second line,
                                // Tax1 ends at 24 and Tax3 at 36, so those two sit between the
                                // first line's figures.
                                MStr = MStr + "Ter. Tot:" + TerAmt.ToString("0.00").PadLeft(11) + TerTax2.ToString("0.00").PadLeft(11) + TerTax4.ToString("0.00").PadLeft(11) + "\n";
                                MStr = MStr + TerTax1.ToString("0.00").PadLeft(24) + TerTax3.ToString("0.00").PadLeft(12) + "\n";
                                MStr = MStr + "------------------------------------------" + "\n";
                            }
                            MStr = MStr + "------------------------------------------" + "\n";
                            // Grand totals use the same staggered layout. The eight-character
                            // "Total:  " label plus 11 ends the amount at column 19, Tax2 ends at
                            // 31 and Tax4 at 43. On the next line, Tax1 and Tax3 end at 24 and 36
                            // again.
                            MStr = MStr + "Total:" + "  " + TotAmt.ToString("0.00").PadLeft(11) + TotTax2.ToString("0.00").PadLeft(12) + TotTax4.ToString("0.00").PadLeft(12) + "\n";
                            MStr = MStr + TotTax1.ToString("0.00").PadLeft(24) + TotTax3.ToString("0.00").PadLeft(12) + "\n";
                            MStr = MStr + "------------------------------------------" + "\n";
                        }
                        if (bolshow)
                        {
                            // Showing only sets the box text. Nothing is sent to a printer and no
                            // trailing characters are added.
                            richTextBox1.Text = MStr;
                        }
                        else
                        {
                            // Print tail: five newlines are appended, then character 27 followed
                            // by "i", and the whole string goes to PrintReport. Every report
                            // branch below ends with the same tail, and the on-screen text never
                            // carries it.
                            for (int i = 0; i < 5; i++)
                            {
                                MStr = MStr + "\n";
                            }
                            MStr = MStr + (char)27 + "i";
                            PrintReport(MStr);
                        }
                    }
                    else if (optDetail.Checked)
                    {
                        // Receipt listing per terminal. Unlike the sale branch, this one does not
                        // look at checkedListBox1.Visible: the all-checked fallback and the
                        // per-terminal loop always run.
                        string pos = "";
                        string ss = "";
                        foreach (object c in lstpos.CheckedItems)
                        {
                            // Each checked lstpos item must be a DataRowView whose row has an ID
                            // column. Any other item type makes the cast throw, and the catch at
                            // the end of the method shows the error.
                            DataRow dr = ((DataRowView)c).Row;
                            pos = pos + "'" + dr["ID"].ToString() + "',";
                        }
                        if (pos != "") pos = pos.Substring(0, pos.Length - 1);

                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            ss = c.ToString();
                        }
                        if (ss == "")
                        {
                            for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                            {
                                checkedListBox1.SetItemChecked(i, true);
                            }
                        }

                        string detstr = "";
                        detstr = str + "\n";
                        if (str1 != "")
                            detstr = detstr + str1 + "\n";
                        if (str2 != "")
                            detstr = detstr + str2 + "\n";
                        detstr = detstr + "Collection Report From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        detstr = detstr + "----------------------------------------" + "\n";
                        // Column layout: Bill_No padded to 20, a space, the amount right-aligned
                        // in 10, a space, then the UID in 9, for 41 characters in all.
                        detstr = detstr + "Bill No.                Amount UID     " + "\n";
                        detstr = detstr + "----------------------------------------" + "\n";

                        Double TotAmt = 0;
                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            // TotAmt is the grand total across terminals. TerAmt, declared just
                            // below, restarts for each terminal.
                            detstr = detstr + "Terminal: " + c.ToString() + "\n";
                            double TerAmt = 0;

                            DataSet ds;
                            if (pos == "")
                            {
                                // Only receipts with SETT_TYP 'B' are listed. There is no status
                                // condition, so every such receipt for the terminal and date range
                                // is included.
                                ds = global.GetDataset("select * from POS_REC_TRN_DATA where SETT_TYP='B' AND ipadd='" + c.ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
                            }
                            else
                            {
                                ds = global.GetDataset("select * from POS_REC_TRN_DATA where  SETT_TYP='B' AND  ipadd='" + c.ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and posid in(" + pos + ")", "tbl");
                            }

                            foreach (DataRow dr1 in ds.Tables[0].Rows)
                            {
                                detstr = detstr + dr1["Bill_No"].ToString().PadRight(20) + " " + Convert.ToDouble(dr1["Amount"]).ToString("0.00").PadLeft(10) + " " + dr1["UID"].ToString().PadRight(9) + "\n";
                                TotAmt = TotAmt + Convert.ToDouble(dr1["Amount"]);
                                TerAmt = TerAmt + Convert.ToDouble(dr1["Amount"]);
                            }

                            detstr = detstr + "----------------------------------------" + "\n";
                            detstr = detstr + "Ter. Total:".PadRight(20) + TerAmt.ToString("0.00").PadLeft(10) + "\n";
                            detstr = detstr + "----------------------------------------" + "\n";
                        }
                        // "Grand Total:" plus eight spaces is 20 characters, so the amount ends at
                        // column 30, in line with the terminal totals above.
                        detstr = detstr + "Grand Total:" + "        " + TotAmt.ToString("0.00").PadLeft(10) + "\n";
                        detstr = detstr + "----------------------------------------" + "\n";
                        if (bolshow)
                        {
                            richTextBox1.Text = detstr;
                        }
                        else
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                detstr = detstr + "\n";
                            }
                            detstr = detstr + (char)27 + "i";
                            PrintReport(detstr);
                        }
                    }
                    else //optsummary
                    {
                        // Payment-mode summary per terminal. Receipts of type 'B' are joined to
                        // pos_settlement_mst on settid and summed per sett_desc.
                        string pos = "";
                        string ss = "";
                        foreach (object c in lstpos.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;
                            pos = pos + "'" + dr["ID"].ToString() + "',";
                        }
                        if (pos != "") pos = pos.Substring(0, pos.Length - 1);

                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            ss = c.ToString();
                        }
                        if (ss == "")
                        {
                            for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                            {
                                checkedListBox1.SetItemChecked(i, true);
                            }
                        }

                        string detstr = "";
                        detstr = str + "\n";
                        if (str1 != "")
                            detstr = detstr + str1 + "\n";
                        if (str2 != "")
                            detstr = detstr + str2 + "\n";
                        detstr = detstr + "Collection Report From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        detstr = detstr + "----------------------------------------" + "\n";
                        detstr = detstr + "Payment Mode                Amount" + "\n";
                        detstr = detstr + "----------------------------------------" + "\n";

                        double GrandTot = 0;
                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            // Each terminal block lists one line per payment mode that has
                            // receipts, then a terminal total.
                            detstr = detstr + "Terminal: " + c.ToString() + "\n";

                            double TerTot = 0;
                            DataSet ds;
                            if (pos == "")
                            {
                                // The sum column has no alias, so the loop below reads it by
                                // position as dr1[1]. Changing the order of the select list would
                                // shift that index.
                                ds = global.GetDataset("select sett_desc,sum(Amount) from POS_REC_TRN_DATA a,pos_settlement_mst b where a.settid=b.id and a.SETT_TYP='B' AND ipadd='" + c.ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' group by sett_desc", "tbl");

                            }
                            else
                            {
                                ds = global.GetDataset("select sett_desc,sum(Amount) from POS_REC_TRN_DATA a,pos_settlement_mst b where  a.settid=b.id and   a.SETT_TYP='B' AND ipadd='" + c.ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and posid in(" + pos + ") group by sett_desc", "tbl");

                            }
                            foreach (DataRow dr1 in ds.Tables[0].Rows)
                            {
                                // Mode names take 20 columns and sums 14, so each line ends at
                                // column 34. GrandTot adds up the terminal totals instead of
                                // running another query.
                                detstr = detstr + dr1["sett_desc"].ToString().PadRight(20) + Convert.ToDouble(dr1[1]).ToString("0.00").PadLeft(14) + "\n";
                                TerTot = TerTot + Convert.ToDouble(dr1[1]);
                            }
                            detstr = detstr + "----------------------------------------" + "\n";
                            detstr = detstr + "Ter. Total:".PadRight(20) + TerTot.ToString("0.00").PadLeft(14) + "\n";
                            GrandTot = GrandTot + TerTot;
                            detstr = detstr + "----------------------------------------" + "\n";

                        }
                        detstr = detstr + "Grand Total:" + "        " + GrandTot.ToString("0.00").PadLeft(14) + "\n";
                        detstr = detstr + "----------------------------------------" + "\n";

                        if (bolshow)
                        {
                            richTextBox1.Text = detstr;
                        }
                        else
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                detstr = detstr + "\n";
                            }
                            detstr = detstr + (char)27 + "i";
                            PrintReport(detstr);
                        }
                    }
                }
                // Shift-wise sale listing. Here checkedListBox1 holds shifts, matched by their
                // text against the bill's Shift column. When the list is hidden, the else branch
                // lists every bill in range with no shift grouping.
                if (optsalereport.Checked)
                {
                    string tax1, tax2, tax3, tax4;
                    tax1 = ""; tax2 = ""; tax3 = ""; tax4 = "";
                    sqlcom1.CommandText = "select tax1,tax2,tax3,Tax4 from POS_Config";
                    sqlcom1.Connection = global.conn;
                    sqladr = sqlcom1.ExecuteReader();

                    if (sqladr.Read())
                    {
                        tax1 = sqladr["tax1"].ToString();
                        tax2 = sqladr["tax2"].ToString();
                        tax3 = sqladr["tax3"].ToString();
                        tax4 = sqladr["tax4"].ToString();
                    }
                    sqladr.Dispose();
                    sqlcom1.Dispose();

                    // str5 holds the report text. srate and stax1 to stax4 are the grand totals
                    // for amount and the four taxes; both the per-shift path and the ungrouped
                    // path add to them.
                    string pos = "";
                    string str5;
                    SqlDataAdapter drs;
                    double srate, stax1, stax2, stax3, stax4;
                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        pos = pos + "'" + dr["ID"].ToString() + "',";
                    }

                    if (checkedListBox1.Visible)
                    {
                        string ss = "";
                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            ss = c.ToString();
                        }
                        if (ss == "")
                        {
                            for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                            {
                                checkedListBox1.SetItemChecked(i, true);
                            }
                        }
                    }
                    if (pos != "") pos = pos.Substring(0, pos.Length - 1);
                    str5 = "";
                    str5 = str + "\n";
                    if (str1 != "")

                        str5 = str5 + str1 + "\n";
                    if (str2 != "")
                        str5 = str5 + str2 + "\n";

                    str5 = str5 + "Sale Report From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                    str5 = str5 + "------------------------------------------" + "\n";
                    str5 = str5 + "Bill No.    Amount" + tax1.PadLeft(6) + tax2.PadLeft(6) + tax3.PadLeft(6) + tax4.PadLeft(6) + "\n";
                    str5 = str5 + "------------------------------------------" + "\n";
                    // The grand totals are zeroed once here, before either path adds to them.
                    srate = 0; stax1 = 0; stax2 = 0; stax3 = 0; stax4 = 0;

                    if (checkedListBox1.Visible)
                    {
                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            Double TerAmt = 0, TerTax1 = 0, TerTax2 = 0, TerTax3 = 0, TerTax4 = 0;
                            // Shift subtotals restart for each checked shift. The queries mirror
                            // the terminal ones but filter on Shift instead of IPADD.
                            str5 = str5 + "Shift : " + c.ToString() + "\n";
                            if (pos == "")
                            {
                                drs = new SqlDataAdapter("SELECT a.Bill_no as BillNo,convert(float,a.Total) as Amt,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4 FROM pos_BILL_TRN_data a where  Shift='" + c.ToString() + "' and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' ", global.conn);
                            }
                            else
                            {
                                drs = new SqlDataAdapter("SELECT a.Bill_no as BillNo,convert(float,a.Total) as Amt,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4 FROM pos_BILL_TRN_data a where   Shift='" + c.ToString() + "' and  a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and STS<>'C' and posid in(" + pos + ")", global.conn);
                            }
                            DataSet ds = new DataSet();
                            drs.Fill(ds);
                            foreach (DataRow dr1 in ds.Tables[0].Rows)
                            {
                                str5 = str5 + dr1["BillNo"].ToString().PadRight(10) + dr1["Amt"].ToString().PadLeft(8) + dr1["Tax1"].ToString().PadLeft(6) + dr1["Tax2"].ToString().PadLeft(6) + dr1["Tax3"].ToString().PadLeft(6) + dr1["Tax4"].ToString().PadLeft(6) + "\n";
                                srate = srate + Convert.ToDouble(dr1["Amt"]);
                                TerAmt = TerAmt + Convert.ToDouble(dr1["Amt"]);
                                stax1 = stax1 + Convert.ToDouble(dr1["Tax1"]);
                                TerTax1 = TerTax1 + Convert.ToDouble(dr1["Tax1"]);
                                stax2 = stax2 + Convert.ToDouble(dr1["Tax2"]);
                                TerTax2 = TerTax2 + Convert.ToDouble(dr1["Tax2"]);
                                stax3 = stax3 + Convert.ToDouble(dr1["Tax3"]);
                                TerTax3 = TerTax3 + Convert.ToDouble(dr1["Tax3"]);
                                stax4 = stax4 + Convert.ToDouble(dr1["Tax4"]);
                                TerTax4 = TerTax4 + Convert.ToDouble(dr1["Tax4"]);
                            }
                            str5 = str5 + "------------------------------------------" + "\n";
                            // Shift subtotal layout: the ten-character "Shift Tot:" plus 11 ends
                            // the amount at column 21, Tax2 at 32, and Tax4 (padded to 12) at 44.
                            // The second line ends Tax1 at 24 and Tax3 at 36.
                            str5 = str5 + "Shift Tot:" + TerAmt.ToString("0.00").PadLeft(11) + TerTax2.ToString("0.00").PadLeft(11) + TerTax4.ToString("0.00").PadLeft(12) + "\n";
                            str5 = str5 + TerTax1.ToString("0.00").PadLeft(24) + TerTax3.ToString("0.00").PadLeft(12) + "\n";
                            str5 = str5 + "------------------------------------------" + "\n";
                        }
                        str5 = str5 + "------------------------------------------" + "\n";
                        str5 = str5 + "Total:" + "  " + srate.ToString("0.00").PadLeft(11) + stax2.ToString("0.00").PadLeft(12) + stax4.ToString("0.00").PadLeft(12) + "\n";
                        str5 = str5 + stax1.ToString("0.00").PadLeft(24) + stax3.ToString("0.00").PadLeft(12) + "\n";
                        str5 = str5 + "------------------------------------------" + "\n";
                    }
                    else
                    {
                        // List hidden: a single query covers all bills in the date range,
                        // optionally limited to the checked POS IDs, with no per-shift subtotals.
                        if (pos == "")
                        {
                            drs = new SqlDataAdapter("SELECT a.Bill_no as BillNo,convert(float,a.Total) as Amt,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4 FROM pos_BILL_TRN_data a where  a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' ", global.conn);
                        }
                        else
                        {
                            drs = new SqlDataAdapter("SELECT a.Bill_no as BillNo,convert(float,a.Total) as Amt,convert(float,Tax1) as Tax1,convert(float,Tax2) as Tax2,convert(float,Tax3) as Tax3,convert(float,Tax4) as Tax4 FROM pos_BILL_TRN_data a where  a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and STS<>'C' and posid in(" + pos + ")", global.conn);
                        }
                        DataSet ds = new DataSet();
                        drs.Fill(ds);
                        foreach (DataRow dr1 in ds.Tables[0].Rows)
                        {
                            str5 = str5 + dr1["BillNo"].ToString().PadRight(10) + dr1["Amt"].ToString().PadLeft(8) + dr1["Tax1"].ToString().PadLeft(6) + dr1["Tax2"].ToString().PadLeft(6) + dr1["Tax3"].ToString().PadLeft(6) + dr1["Tax4"].ToString().PadLeft(6) + "\n";
                            srate = srate + Convert.ToDouble(dr1["Amt"]);
                            stax1 = stax1 + Convert.ToDouble(dr1["Tax1"]);
                            stax2 = stax2 + Convert.ToDouble(dr1["Tax2"]);
                            stax3 = stax3 + Convert.ToDouble(dr1["Tax3"]);
                            stax4 = stax4 + Convert.ToDouble(dr1["Tax4"]);
                        }
                        str5 = str5 + "------------------------------------------" + "\n";
                        str5 = str5 + "Total:" + "  " + srate.ToString("0.00").PadLeft(11) + stax2.ToString("0.00").PadLeft(12) + stax4.ToString("0.00").PadLeft(12) + "\n";
                        str5 = str5 + stax1.ToString("0.00").PadLeft(24) + stax3.ToString("0.00").PadLeft(12) + "\n";
                        str5 = str5 + "------------------------------------------" + "\n";
                    }
                    if (bolshow)
                    {
                        richTextBox1.Text = str5;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            str5 = str5 + "\n";
                        }
                        str5 = str5 + (char)27 + "i";
                        PrintReport(str5);
                    }
                }

                // Collection listing by payment mode. When panelshift is visible, checkedListBox2
                // supplies shifts and checkedListBox1 supplies payment modes, and receipts are
                // grouped by shift, then by mode. Otherwise only payment modes are used. In both
                // cases, checkedListBox1 items must be DataRowView rows with ID and SETT_DESC
                // columns.
                if (optcollection.Checked)
                {
                    if (panelshift.Visible == true)
                    {
                        string pos = "";
                        string shift = "";
                        string all = "";
                        string Mystr;
                        double amountt;

                        foreach (object c in lstpos.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;
                            pos = pos + "'" + dr["ID"].ToString() + "',";
                        }
                        if (pos != "") pos = pos.Substring(0, pos.Length - 1);

                        // An empty shift selection is replaced by checking every shift on the
                        // control, as the terminal branches do.
                        foreach (object c in checkedListBox2.CheckedItems)
                        {
                            shift = c.ToString();
                        }
                        if (shift == "")
                        {
                            for (int i = 0; i <= checkedListBox2.Items.Count - 1; i++)
                            {
                                checkedListBox2.SetItemChecked(i, true);
                            }
                        }

                        // The same rule applies to payment modes: all ends up as the last checked
                        // ID, and only whether it is empty matters.
                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr1 = ((DataRowView)c).Row;
                            all = dr1["ID"].ToString();
                        }
                        if (all == "")
                        {
                            for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                            {
                                checkedListBox1.SetItemChecked(i, true);
                            }
                        }
                        Mystr = str + "\n";
                        if (str1 != "")

                            Mystr = Mystr + str1 + "\n";
                        if (str2 != "")
                            Mystr = Mystr + str2 + "\n";

                        Mystr = Mystr + "Collection Report From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        Mystr = Mystr + "----------------------------------------" + "\n";
                        Mystr = Mystr + "Bill No.                Amount UID     " + "\n";
                        Mystr = Mystr + "----------------------------------------" + "\n";
                        amountt = 0;

                        // The nested loops run one query per shift and payment mode, so 3 shifts
                        // and 4 modes mean 12 queries. amountt gathers every mode total from every
                        // shift into the grand total.
                        foreach (object c in checkedListBox2.CheckedItems)
                        {
                            Mystr = Mystr + "Shift: " + c + "\n";

                            foreach (object c2 in checkedListBox1.CheckedItems)
                            {
                                DataRow dr = ((DataRowView)c2).Row;
                                // Each mode heading is printed under the current shift, so a mode
                                // appears once per shift.
                                Mystr = Mystr + "Payment Mode: " + dr["SETT_DESC"].ToString() + "\n";
                                double tot = 0;

                                DataSet ds;

                                if (pos == "")
                                {
                                    // Receipts are tied to a shift through their bill: the
                                    // subquery picks Bill_No values of bills in this shift within
                                    // the same date range. The subquery itself has no POS
                                    // condition; in the other variant the POSID filter applies to
                                    // the receipt table. Neither variant filters on SETT_TYP.
                                    ds = global.GetDataset("select * from POS_REC_TRN_DATA where SETTID='" + dr["ID"].ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and Bill_No in(Select Bill_No from POS_BILL_TRN_DATA where Shift ='" + c + "' and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "')", "tbl");
                                }
                                else
                                {
                                    ds = global.GetDataset("select * from POS_REC_TRN_DATA where  SETTID='" + dr["ID"].ToString() + "' and POSID in(" + pos + ")  and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Bill_No in(Select Bill_No from POS_BILL_TRN_DATA where Shift ='" + c + "' and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "')", "tbl");
                                }
                                foreach (DataRow drs in ds.Tables[0].Rows)
                                {


                                    Mystr = Mystr + drs["Bill_No"].ToString().PadRight(20) + " " + Convert.ToDouble(drs["Amount"]).ToString("0.00").PadLeft(10) + " " + drs["UID"].ToString().PadRight(9) + "\n";
                                    tot = tot + Convert.ToDouble(drs["Amount"]);

                                }

                                Mystr = Mystr + "----------------------------------------" + "\n";

                                // The label is the mode description plus " Total:", padded to 20.
                                // PadRight never truncates, so a long description pushes the
                                // amount past column 30.
                                Mystr = Mystr + (dr["sett_Desc"].ToString() + " Total:").PadRight(20) + tot.ToString("0.00").PadLeft(10) + "\n";
                                amountt = amountt + tot;
                                Mystr = Mystr + "----------------------------------------" + "\n";

                            }
                            Mystr = Mystr + "----------------------------------------" + "\n";
                        }

                        Mystr = Mystr + ("Grand Total:").PadRight(20) + amountt.ToString("0.00").PadLeft(10) + "\n";

                        Mystr = Mystr + "----------------------------------------" + "\n";
                        if (bolshow)
                        {
                            richTextBox1.Text = Mystr;
                        }
                        else
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                Mystr = Mystr + "\n";
                            }
                            Mystr = Mystr + (char)27 + "i";
                            PrintReport(Mystr);
                        }
                    }


                    else
                    {
                        // Mode-only collection: checkedListBox1 rows are payment modes, and shift
                        // here only records whether any mode is checked.
                        string pos = "";
                        string shift = "";
                        string Mystr;
                        double amountt;

                        foreach (object c in lstpos.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;
                            pos = pos + "'" + dr["ID"].ToString() + "',";
                        }

                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr1 = ((DataRowView)c).Row;
                            shift = dr1["ID"].ToString();
                        }
                        if (shift == "")
                        {
                            for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                            {
                                checkedListBox1.SetItemChecked(i, true);
                            }
                        }
                        if (pos != "") pos = pos.Substring(0, pos.Length - 1);


                        Mystr = str + "\n";
                        if (str1 != "")

                            Mystr = Mystr + str1 + "\n";
                        if (str2 != "")
                            Mystr = Mystr + str2 + "\n";

                        Mystr = Mystr + "Collection Report From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        Mystr = Mystr + "----------------------------------------" + "\n";
                        Mystr = Mystr + "Bill No.                Amount UID     " + "\n";
                        Mystr = Mystr + "----------------------------------------" + "\n";

                        amountt = 0;
                        // One query per checked mode, filtered by SETTID, date and optionally POS.
                        // As in the shift variant there is no SETT_TYP condition, so every receipt
                        // type with this settlement ID is listed.
                        foreach (object c2 in checkedListBox1.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c2).Row;
                            // Mode heading, then one line per receipt with bill number, amount and
                            // UID, then the mode total.
                            Mystr = Mystr + "Payment Mode: " + dr["SETT_DESC"].ToString() + "\n";
                            double tot = 0;

                            DataSet ds;


                            if (pos == "")
                            {
                                ds = global.GetDataset("select * from POS_REC_TRN_DATA where SETTID='" + dr["ID"].ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
                            }
                            else
                            {
                                ds = global.GetDataset("select * from POS_REC_TRN_DATA where  POSID in (" + pos + ") and SETTID='" + dr["ID"].ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
                            }
                            foreach (DataRow drs in ds.Tables[0].Rows)
                            {


                                Mystr = Mystr + drs["Bill_No"].ToString().PadRight(20) + " " + Convert.ToDouble(drs["Amount"]).ToString("0.00").PadLeft(10) + " " + drs["UID"].ToString().PadRight(9) + "\n";
                                tot = tot + Convert.ToDouble(drs["Amount"]);

                            }

                            Mystr = Mystr + "----------------------------------------" + "\n";

                            Mystr = Mystr + (dr["sett_Desc"].ToString() + " Total:").PadRight(20) + tot.ToString("0.00").PadLeft(10) + "\n";
                            amountt = amountt + tot;
                            Mystr = Mystr + "----------------------------------------" + "\n";

                        }

                        // The Grand Total label is 20 characters, so the amount lines up with the
                        // mode totals ending at column 30.
                        Mystr = Mystr + "Grand Total:" + "        " + amountt.ToString("0.00").PadLeft(10) + "\n";

                        Mystr = Mystr + "----------------------------------------" + "\n";
                        if (bolshow)
                        {
                            richTextBox1.Text = Mystr;
                        }
                        else
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                Mystr = Mystr + "\n";
                            }
                            Mystr = Mystr + (char)27 + "i";
                            PrintReport(Mystr);
                        }



                    }


                }//option collection     

                // Cash-book style payout report for a single day. If the from and to dates differ,
                // a dialog is shown and the whole method returns, so no later option block runs on
                // that call.
                if (optpayoutreport.Checked)
                {
                    // The dates are compared as yyyy/MM/dd strings, so any time part in the label
                    // texts is ignored.
                    if (Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") != Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd"))
                    {
                        frmDialogResultOk frm = new frmDialogResultOk();
                        frm.lblcaption.Text = "Date Not Same";
                        frm.lblmsg.Text = "From Date and To Date Should be Same";
                        frm.ShowDialog();
                        return;
                    }

                    string Mystr;
                    Mystr = str + "\n";
                    double opamt = 0;
                    if (str1 != "")

                        Mystr = Mystr + str1 + "\n";
                    if (str2 != "")
                        Mystr = Mystr + str2 + "\n";
                    Mystr = Mystr + "Payout/Receipt Report For  " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yy") + "\n";
                    Mystr = Mystr + "----------------------------------------" + "\n";
                    Mystr = Mystr + "Particulars            Receipt   Payment" + "\n";
                    Mystr = Mystr + "----------------------------------------" + "\n";
                    double amt = 0;
                    // The opening balance comes from POS_EXP_OPN for this property and the to
                    // date. If there are several rows, the last one read wins; if there are none,
                    // the balance is 0.
                    DataSet ds = global.GetDataset("select * from POS_EXP_OPN where PropertyID='" + Main.objmain.propertyID.ToString() + "' and DT='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        amt = Convert.ToDouble(dr["Amount"]);
                        opamt = amt;
                    }
                    // The opening balance is printed in the Receipt column. The ten trailing
                    // spaces leave the Payment column blank.
                    Mystr = Mystr + "Opening Balance     " + amt.ToString("0.00").PadLeft(10) + "          " + "\n";

                    double billamt = 0;
                    // sum(Rec) over Flag 'B' rows gives the day's bill collection. An aggregate
                    // over no rows returns a single NULL row whose text is empty, so the check
                    // below leaves billamt at 0.
                    DataSet dt = Main.globalclass.GetDataset("select sum(Rec) as amt from POS_EXP_TRN a where  DT='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and Flag in('B')", "tbl");

                    foreach (DataRow drs in dt.Tables[0].Rows)
                    {
                        if (drs[0].ToString() != "")
                            billamt = Convert.ToDouble(drs[0]);
                    }
                    // opamt is the running balance: opening plus bill collection, then each
                    // receipt added and each payment subtracted. Example: opening 500, collection
                    // 1200, a receipt of 100 and a payment of 300 give a closing amount of 1500.
                    opamt = opamt + billamt;
                    Mystr = Mystr + "Bill Collection     " + billamt.ToString("0.00").PadLeft(10) + "          " + "\n";

                    // Receipt and payment entries of the day, each joined to its expense head name
                    // through Head.
                    DataSet ds1 = Main.globalclass.GetDataset("select a.Ref_No,b.Name,Rec,Pay,a.Remark,a.Flag from POS_EXP_TRN a,POS_ExPense_Mst b where a.Head=b.ID and DT='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and Flag in('R','P')", "tbl");
                    foreach (DataRow dr in ds1.Tables[0].Rows)
                    {
                        string opamt1 = "";
                        string opamt2 = "";
                        // Flag 'R' rows fill the Receipt column and raise the balance. Any other
                        // flag (the query allows only 'P') fills the Payment column and lowers it.
                        // The unused column stays blank.
                        if (dr["Flag"].ToString() == "R")
                        {
                            opamt = opamt + Convert.ToDouble(dr["Rec"]);
                            opamt1 = Convert.ToDouble(dr["Rec"]).ToString("0.00");
                        }
                        else
                        {
                            opamt = opamt - Convert.ToDouble(dr["Pay"]);
                            opamt2 = Convert.ToDouble(dr["Pay"]).ToString("0.00");
                        }
                        // Expense head names longer than 20 characters are cut to 20, so the two
                        // amount columns always end at columns 30 and 40.
                        if (dr["Name"].ToString().Length <= 20)
                            Mystr = Mystr + dr["Name"].ToString().PadRight(20) + opamt1.PadLeft(10) + opamt2.PadLeft(10) + "\n";
                        else
                            Mystr = Mystr + dr["Name"].ToString().Substring(0, 20) + opamt1.PadLeft(10) + opamt2.PadLeft(10) + "\n";

                    }

                    // The 20-character label plus 20 puts the end of the closing figure at column
                    // 40, under the Payment column.
                    Mystr = Mystr + "Closing Amount:     " + opamt.ToString("0.00").PadLeft(20) + "\n";
                    Mystr = Mystr + "----------------------------------------" + "\n";
                    if (bolshow)
                    {
                        richTextBox1.Text = Mystr;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            Mystr = Mystr + "\n";
                        }
                        Mystr = Mystr + (char)27 + "i";
                        PrintReport(Mystr);
                    }
                }

                // Stock movement per sub-category. checkedListBox1 rows carry ID and CAT_Desc.
                // Each active item (Status=1) in a checked sub-category gets opening, received,
                // issued and closing quantities from POS_Stock_Operation.
                if (optstockreport.Checked)
                {

                    string Mystr;
                    Mystr = str + "\n";
                    string ss = "";

                    foreach (object c in checkedListBox1.CheckedItems)
                    {
                        DataRow dr1 = ((DataRowView)c).Row;
                        ss = dr1["ID"].ToString();
                    }
                    if (ss == "")
                    {
                        for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                        {
                            checkedListBox1.SetItemChecked(i, true);
                        }
                    }
                    if (str1 != "")

                        Mystr = Mystr + str1 + "\n";
                    if (str2 != "")
                        Mystr = Mystr + str2 + "\n";

                    Mystr = Mystr + "Stock Report From  " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yy") + "\n";
                    Mystr = Mystr + "----------------------------------------" + "\n";
                    // Heading: 20 columns for the item name, then four 5-character quantity
                    // columns, giving 40 in all.
                    Mystr = Mystr + "Item Name            Opn. Rec. Iss. Clo." + "\n";
                    Mystr = Mystr + "----------------------------------------" + "\n";


                    foreach (object c in checkedListBox1.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        {
                            Mystr = Mystr + "Sub Category: " + dr["CAT_Desc"].ToString() + "\n";
                            // Fetches the item master rows for this sub-category. Each item then
                            // costs two more queries, so 50 items mean 100 stock queries.
                            DataSet ds = global.GetDataset(@"select * from POS_Item_Mst where Status=1 and CATID='" + dr["ID"].ToString() + "'", "tbl");
                            foreach (DataRow dr1 in ds.Tables[0].Rows)
                            {

                                Double opqty = 0;
                                Double recqty = 0;
                                Double issqty = 0;
                                Double closeqty = 0;

                                // The opening quantity is the net of all receipts minus issues
                                // strictly before the from date. A NULL sum (no movements) leaves
                                // it at 0.
                                DataSet dsop = global.GetDataset(@"Select sum(Rec-Iss) as qty from POS_Stock_Operation where ItemID='" + dr1["ID"].ToString() + "' and DT<'" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "'", "tblop");
                                foreach (DataRow dr2 in dsop.Tables[0].Rows)
                                {
                                    if (dr2["qty"].ToString() != "")
                                        opqty = Convert.ToDouble(dr2["qty"]);
                                }

                                // Receipts and issues within the range, inclusive at both ends.
                                // Each sum is checked separately because either can be NULL on its
                                // own.
                                DataSet dsrec = global.GetDataset(@"Select sum(Rec) as recqty,sum(Iss) as issqty from POS_Stock_Operation where ItemID='" + dr1["ID"].ToString() + "' and DT>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "'  and DT<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tblrec");
                                foreach (DataRow dr2 in dsrec.Tables[0].Rows)
                                {
                                    if (dr2["recqty"].ToString() != "")
                                        recqty = Convert.ToDouble(dr2["recqty"]);
                                    if (dr2["issqty"].ToString() != "")
                                        issqty = Convert.ToDouble(dr2["issqty"]);
                                }

                                // Closing = opening + received - issued; for example 10 + 5 - 3 =
                                // 12. The quantities print with format "0", so fractional
                                // quantities are rounded to whole numbers.
                                closeqty = opqty + recqty - issqty;

                                // Names over 20 characters print their first 20 characters next to
                                // the four figures, and the remainder on its own line padded to
                                // 40.
                                if (dr1["ITEM_DESC"].ToString().Length > 20)
                                {
                                    Mystr = Mystr + dr1["ITEM_DESC"].ToString().Substring(0, 20) + opqty.ToString("0").PadLeft(5) + recqty.ToString("0").PadLeft(5) + issqty.ToString("0").PadLeft(5) + closeqty.ToString("0").PadLeft(5) + "\n";
                                    Mystr = Mystr + dr1["ITEM_DESC"].ToString().Substring(20).PadRight(40) + "\n";
                                }
                                else
                                    Mystr = Mystr + dr1["ITEM_DESC"].ToString().PadRight(20) + opqty.ToString("0").PadLeft(5) + recqty.ToString("0").PadLeft(5) + issqty.ToString("0").PadLeft(5) + closeqty.ToString("0").PadLeft(5) + "\n";

                            }
                        }
                        Mystr = Mystr + "----------------------------------------" + "\n";
                    }
                    Mystr = Mystr + "----------------------------------------" + "\n";
                    if (bolshow)
                    {
                        richTextBox1.Text = Mystr;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            Mystr = Mystr + "\n";
                        }
                        Mystr = Mystr + (char)27 + "i";
                        PrintReport(Mystr);
                    }

                }

                // User-wise collection. checkedListBox1 rows are users with UserID and Name. For
                // each user, every active settlement mode (Status 'A') is queried. optDetail
                // selects bill lines per mode; otherwise there is one total line per mode.
                if (optuserwisecollection.Checked)
                {
                    string pos = "";
                    string user = "";
                    string Mystr;
                    double amountt;

                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        pos = pos + "'" + dr["ID"].ToString() + "',";
                    }

                    foreach (object c in checkedListBox1.CheckedItems)
                    {
                        DataRow dr1 = ((DataRowView)c).Row;
                        user = dr1["UserID"].ToString();
                    }


                    if (pos != "") pos = pos.Substring(0, pos.Length - 1);
                    if (user == "")
                    {
                        for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                        {
                            checkedListBox1.SetItemChecked(i, true);
                        }
                    }


                    Mystr = str + "\n";
                    if (str1 != "")

                        Mystr = Mystr + str1 + "\n";
                    if (str2 != "")
                        Mystr = Mystr + str2 + "\n";

                    Mystr = Mystr + "User Wise Collection From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                    Mystr = Mystr + "----------------------------------------" + "\n";
                    Mystr = Mystr + "Bill No.                     Amount" + "\n";
                    Mystr = Mystr + "----------------------------------------" + "\n";

                    foreach (object c2 in checkedListBox1.CheckedItems)
                    {

                        // The list of active modes is fetched again for every checked user, inside
                        // the loop.
                        DataSet ds1 = global.GetDataset("select * from POS_SETTLEMENT_MST where Status='A'", "tbl");

                        DataRow dr = ((DataRowView)c2).Row;
                        Mystr = Mystr + "User: " + dr["Name"].ToString() + "\n";
                        // amountt restarts for each user, so each user's total covers only that
                        // user's receipts.
                        amountt = 0;
                        if (optDetail.Checked)
                        {
                            foreach (DataRow dr2 in ds1.Tables[0].Rows)
                            {
                                DataSet ds;



                                double tot = 0;
                                if (pos == "")
                                {
                                    // Receipts filtered by user ID, settlement ID and date range,
                                    // optionally by POS. No SETT_TYP condition is applied.
                                    ds = global.GetDataset("select * from POS_REC_TRN_DATA where uid='" + dr["UserID"].ToString() + "' and SettID='" + dr2["ID"].ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
                                }
                                else
                                {
                                    ds = global.GetDataset("select * from POS_REC_TRN_DATA where  uid='" + dr["UserID"].ToString() + "'  and SettID='" + dr2["ID"].ToString() + "' and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and posid in(" + pos + ")", "tbl");
                                }
                                foreach (DataRow drs in ds.Tables[0].Rows)
                                {


                                    Mystr = Mystr + drs["Bill_No"].ToString().PadRight(20) + Convert.ToDouble(drs["Amount"]).ToString("0.00").PadLeft(15) + "\n";
                                    tot = tot + Convert.ToDouble(drs["Amount"]);

                                }

                                Mystr = Mystr + "----------------------------------------" + "\n";

                                // No mode heading is printed. Each mode's bill lines are followed
                                // by its total line, and modes with no receipts still print a 0.00
                                // total.
                                Mystr = Mystr + (dr2["sett_Desc"].ToString() + " Total:").PadRight(20) + tot.ToString("0.00").PadLeft(15) + "\n";
                                amountt = amountt + tot;
                                Mystr = Mystr + "----------------------------------------" + "\n";

                            }


                            // dr["userid"] and dr["UserID"] reach the same column, because DataRow
                            // lookup by name falls back to a case-insensitive match.
                            Mystr = Mystr + ("User- " + dr["userid"].ToString() + " Total:").PadRight(20) + amountt.ToString("0.00").PadLeft(15) + "\n";

                            Mystr = Mystr + "----------------------------------------" + "\n";
                        }
                        else
                        {

                            foreach (DataRow dr2 in ds1.Tables[0].Rows)
                            {
                                DataSet ds;
                                double tot = 0;
                                if (pos == "")
                                {
                                    ds = global.GetDataset("select * from POS_REC_TRN_DATA where uid='" + dr["UserID"].ToString() + "' and SettID='" + dr2["ID"].ToString() + "' and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
                                }
                                else
                                {
                                    ds = global.GetDataset("select * from POS_REC_TRN_DATA where  uid='" + dr["UserID"].ToString() + "'  and SettID='" + dr2["ID"].ToString() + "' and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and posid in(" + pos + ")", "tbl");
                                }
                                foreach (DataRow drs in ds.Tables[0].Rows)
                                {
                                    tot = tot + Convert.ToDouble(drs["Amount"]);
                                }

                                // One summary line per active mode, zero totals included. Mode
                                // names take 20 columns and amounts 15.
                                Mystr = Mystr + (dr2["sett_Desc"].ToString()).PadRight(20) + tot.ToString("0.00").PadLeft(15) + "\n";
                                amountt = amountt + tot;

                            }

                            Mystr = Mystr + "----------------------------------------" + "\n";
                            Mystr = Mystr + ("User- " + dr["userid"].ToString() + " Total:").PadRight(20) + amountt.ToString("0.00").PadLeft(15) + "\n";
                            Mystr = Mystr + "----------------------------------------" + "\n";
                        }
                    }

                    if (bolshow)
                    {
                        richTextBox1.Text = Mystr;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            Mystr = Mystr + "\n";
                        }
                        Mystr = Mystr + (char)27 + "i";
                        PrintReport(Mystr);
                    }

                }
                // Overall sale summary: bill aggregates, NC total, group sales with taxes, tax
                // detail, collections and tips. When checkedListBox1 is visible, its checked
                // shifts restrict every section through str3; checked lstpos entries restrict by
                // POS through item.
                if (optsalesum.Checked)
                {
                    string Str5;
                    string str3 = "";
                    SqlDataAdapter dr4;
                    DataSet ds, ds1;

                    if (checkedListBox1.Visible)
                    {
                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            str3 = c.ToString();
                        }
                        if (str3 == "")
                        {
                            for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                            {
                                checkedListBox1.SetItemChecked(i, true);
                            }
                        }

                        // After the all-checked fallback, str3 is rebuilt as a quoted list of the
                        // checked shifts; for example, shifts 1 and 2 give "'1','2'".
                        str3 = "";
                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            str3 = str3 + "'" + c.ToString() + "',";
                        }
                        if (str3 != "") str3 = str3.Substring(0, str3.Length - 1);
                    }

                    string item = "";
                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        item = item + "'" + dr["ID"].ToString() + "',";
                    }
                    if (item != "") item = item.Substring(0, item.Length - 1);




                    Str5 = str + "\n";
                    if (str1 != "")

                        Str5 = Str5 + str1 + "\n";
                    if (str2 != "")
                        Str5 = Str5 + str2 + "\n";

                    // The summary header differs from the others: it uses a 42-dash rule and no
                    // column headings, since the figures below are label/value pairs.
                    Str5 = Str5 + "Sale Summary From " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                    Str5 = Str5 + "------------------------------------------" + "\n";

                    DataSet dss = new DataSet();

                    if (checkedListBox1.Visible)
                    {
                        // Returns one aggregate row: bill count; sums wrapped in isnull so they
                        // read 0 when nothing matches; the first and last bill numbers; and
                        // sum(Pax) as cvr, which is not wrapped in isnull. Bills with status 'C'
                        // or 'Q' are left out.
                        if (item == "")
                        { dss = global.GetDataset("SELECT count(Bill_no) as BillNo,isnull(sum(convert(float,Total)),0) as Amt,isnull(sum(convert(float,Taxable)),0) as Taxable,isnull(sum(convert(float,NonTaxable)),0) as Nontax,isnull(sum(convert(float,Tax1)),0) as Tax1,isnull(sum(convert(float,Tax2)),0) as Tax2,isnull(sum(convert(float,Tax3)),0) as Tax3,isnull(sum(convert(float,Tax4)),0) as Tax4,isnull(sum(convert(float,Disc)),0) as Discount,isnull(sum(Roundoff),0) as Rndoff,isnull(sum(SUB_TOTAL),0) as SubTotal,Min(Bill_No) as MinBill,Max(Bill_No) as MaxBill,sum(Pax) as cvr FROM POS_BILL_TRN_DATA a where  Shift in(" + str3 + ") and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and sts not in('C','Q')  ", "tbl"); }
                        else
                        { dss = global.GetDataset("SELECT count(Bill_no) as BillNo,isnull(sum(convert(float,Total)),0) as Amt,isnull(sum(convert(float,Taxable)),0) as Taxable,isnull(sum(convert(float,NonTaxable)),0) as Nontax,isnull(sum(convert(float,Tax1)),0) as Tax1,isnull(sum(convert(float,Tax2)),0) as Tax2,isnull(sum(convert(float,Tax3)),0) as Tax3,isnull(sum(convert(float,Tax4)),0) as Tax4,isnull(sum(convert(float,Disc)),0) as Discount,isnull(sum(Roundoff),0) as Rndoff,isnull(sum(SUB_TOTAL),0) as SubTotal,Min(Bill_No) as MinBill,Max(Bill_No) as MaxBill,sum(Pax) as cvr FROM POS_BILL_TRN_DATA a where a.POSID in(" + item + ") and Shift in(" + str3 + ") and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and sts not in('C','Q')  ", "tbl"); }

                    }
                    else
                    {
                        if (item == "")
                        { dss = global.GetDataset("SELECT count(Bill_no) as BillNo,isnull(sum(convert(float,Total)),0) as Amt,isnull(sum(convert(float,Taxable)),0) as Taxable,isnull(sum(convert(float,NonTaxable)),0) as Nontax,isnull(sum(convert(float,Tax1)),0) as Tax1,isnull(sum(convert(float,Tax2)),0) as Tax2,isnull(sum(convert(float,Tax3)),0) as Tax3,isnull(sum(convert(float,Tax4)),0) as Tax4,isnull(sum(convert(float,Disc)),0) as Discount,isnull(sum(Roundoff),0) as Rndoff,isnull(sum(SUB_TOTAL),0) as SubTotal,Min(Bill_No) as MinBill,Max(Bill_No) as MaxBill,sum(Pax) as cvr FROM POS_BILL_TRN_DATA a where   dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and sts not in('C','Q')  ", "tbl"); }
                        else
                        { dss = global.GetDataset("SELECT count(Bill_no) as BillNo,isnull(sum(convert(float,Total)),0) as Amt,isnull(sum(convert(float,Taxable)),0) as Taxable,isnull(sum(convert(float,NonTaxable)),0) as Nontax,isnull(sum(convert(float,Tax1)),0) as Tax1,isnull(sum(convert(float,Tax2)),0) as Tax2,isnull(sum(convert(float,Tax3)),0) as Tax3,isnull(sum(convert(float,Tax4)),0) as Tax4,isnull(sum(convert(float,Disc)),0) as Discount,isnull(sum(Roundoff),0) as Rndoff,isnull(sum(SUB_TOTAL),0) as SubTotal,Min(Bill_No) as MinBill,Max(Bill_No) as MaxBill,sum(Pax) as cvr FROM POS_BILL_TRN_DATA a where a.POSID in(" + item + ") and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and sts not in('C','Q')  ", "tbl"); }

                    }

                    foreach (DataRow dr1 in dss.Tables[0].Rows)
                    {


                        // Labels are padded to 25 characters and values to 10 after ": ". Min and
                        // Max bill numbers print as empty text when no bill matched.
                        Str5 = Str5 + "Total Bills  ".PadRight(25) + ": " + dr1["BillNo"].ToString().PadLeft(10) + "\n";
                        Str5 = Str5 + "Start Bill Number  ".PadRight(25) + ": " + dr1["minBill"].ToString().PadLeft(10) + "\n";
                        Str5 = Str5 + "End Bill Number  ".PadRight(25) + ": " + dr1["maxBill"].ToString().PadLeft(10) + "\n";

                        // Net Sale is SubTotal minus Discount; for example 5000 - 200 gives
                        // 4800.00. Gross Amount below is the summed Total column.
                        Str5 = Str5 + "Net Sale    ".PadRight(25) + ": " + (Convert.ToDouble(dr1["Subtotal"]) - Convert.ToDouble(dr1["Discount"])).ToString("0.00").PadLeft(10) + "\n";
                        Str5 = Str5 + "Discount    ".PadRight(25) + ": " + Convert.ToDouble(dr1["Discount"]).ToString("0.00").PadLeft(10) + "\n";

                        Str5 = Str5 + "Round Off   ".PadRight(25) + ": " + Convert.ToDouble(dr1["Rndoff"]).ToString("0.00").PadLeft(10) + "\n";
                        Str5 = Str5 + "Taxable     ".PadRight(25) + ": " + Convert.ToDouble(dr1["Taxable"]).ToString("0.00").PadLeft(10) + "\n";
                        Str5 = Str5 + "Tax Free    ".PadRight(25) + ": " + Convert.ToDouble(dr1["Nontax"]).ToString("0.00").PadLeft(10) + "\n";

                        Str5 = Str5 + "Gross Amount ".PadRight(25) + ": " + Convert.ToDouble(dr1["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                        // cvr is NULL when no bill matched, which gives empty text, so the pax
                        // lines are skipped. The average per cover divides net sale by pax; for
                        // example 4800 / 12 gives 400.00. The comparison with "0" skips the
                        // division when pax sums to zero.
                        if ((dr1["cvr"]).ToString() != "")
                        {
                            Str5 = Str5 + "Total Pax ".PadRight(25) + ": " + Convert.ToDouble(dr1["cvr"]).ToString("0").PadLeft(10) + "\n";
                            if ((dr1["cvr"]).ToString() != "0")
                                Str5 = Str5 + "Total APC ".PadRight(25) + ": " + ((Convert.ToDouble(dr1["Subtotal"]) - Convert.ToDouble(dr1["Discount"])) / Convert.ToDouble(dr1["cvr"])).ToString("0.00").PadLeft(10) + "\n";
                        }


                    }
                    dss.Clear();

                    if (checkedListBox1.Visible)
                    {
                        if (item == "")
                        {
                            // NC total: the value (quantity × rate) of items on orders with status
                            // 'Q', for this property, with items joined to their orders on POS,
                            // order number, property and date. The inner join to POS_GROUP_MST
                            // keeps only items whose GrpID exists there.
                            ds = global.GetDataset("SELECT sum(Item_Qty*Item_Rate) as amt FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where b.Shift in(" + str3 + ") and a.GrpID=e.ID and  b.sts in('Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + " ", "tbl");
                        }
                        else
                        {
                            ds = global.GetDataset("SELECT sum(Item_Qty*Item_Rate) as amt FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where b.Shift in(" + str3 + ") and a.GrpID=e.ID and  b.sts in('Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + " and a.POSID in(" + item + ") ", "tbl");
                        }
                    }
                    else
                        if (item == "")
                    {
                        ds = global.GetDataset("SELECT sum(Item_Qty*Item_Rate) as amt FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GrpID=e.ID and  b.sts  in('Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + "   ", "tbl");
                    }
                    else
                    {
                        ds = global.GetDataset("SELECT sum(Item_Qty*Item_Rate) as amt FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GrpID=e.ID and  b.sts  in('Q') and  a.POSID=b.POSID and a.POSID in (" + item + ") and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + "   ", "tbl");
                    }
                    foreach (DataRow dr2 in ds.Tables[0].Rows)
                    {
                        // The NC line appears only when the sum is not NULL, that is, when at
                        // least one matching item exists.
                        if (dr2[0].ToString() != "")
                            Str5 = Str5 + "NC Total:                :" + Convert.ToDouble(dr2[0]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    Str5 = Str5 + "------------------------------------------" + "\n";
                    // The group section lists, per group, the discounted amount, the combined
                    // taxes, and a separate discount line.
                    Str5 = Str5 + "Group Detail" + "\n";
                    ds1 = new DataSet();
                    Str5 = Str5 + "Group                   Amount     Taxes" + "\n";
                    Str5 = Str5 + "----------------------------------------" + "\n";
                    // grdicamt and grdictax total the group amounts and taxes here. grdicamt is
                    // reset and reused later for the collection and tip totals.
                    Double grdicamt = 0, grdictax = 0;
                    if (checkedListBox1.Visible)
                    {
                        if (item == "")
                        {
                            // Per group, amt is the value after each item's percentage discount
                            // and Disc is the discount itself. Example: quantity 2 at rate 150
                            // with 10 percent gives Disc 30 and amt 270. Orders with status 'C' or
                            // 'Q' are excluded.
                            dr4 = new SqlDataAdapter(@"SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where b.Shift in(" + str3 + ") and a.GrpID=e.ID and  b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + "  group by Grp_Desc ", global.conn);
                        }
                        else
                        {
                            dr4 = new SqlDataAdapter(@"SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where b.Shift in(" + str3 + ") and a.GrpID=e.ID and  b.sts not in('C','Q') and  a.POSID=b.POSID and a.POSID in (" + item + ") and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + "  group by Grp_Desc ", global.conn);
                        }
                    }
                    else
                        if (item == "")
                    {
                        dr4 = new SqlDataAdapter(@"SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GrpID=e.ID and  b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + "  group by Grp_Desc ", global.conn);
                    }
                    else
                    {
                        dr4 = new SqlDataAdapter(@"SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_GROUP_MST e where a.GrpID=e.ID and  b.sts not in('C','Q') and  a.POSID=b.POSID and a.POSID in(" + item + ") and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + "  group by Grp_Desc ", global.conn);
                    }
                    dr4.Fill(ds1, "ItemList");

                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        // A group row is printed and totalled only when its amount and all four
                        // tax sums are non-NULL. A group whose ITEM_TAX3 values are all NULL, for
                        // instance, is left out entirely.
                        if (dr2["Amt"].ToString() != "" && dr2["tax1"].ToString() != "" && dr2["tax2"].ToString() != "" && dr2["tax3"].ToString() != "" && dr2["tax4"].ToString() != "")
                        {
                            grdicamt = grdicamt + Convert.ToDouble(dr2["Amt"]);
                            grdictax = grdictax + (Convert.ToDouble(dr2["tax1"]) + Convert.ToDouble(dr2["tax2"]) + Convert.ToDouble(dr2["tax3"]) + Convert.ToDouble(dr2["tax4"]));

                            // Each group prints two lines. The first has the name in 15, the
                            // amount in 15, and the four taxes added together in 10. The second is
                            // "<group> Discount" padded to 22, with the discount in 10.
                            Str5 = Str5 + ((dr2["Grp_Desc"]).ToString()).PadRight(15) + (Convert.ToDouble(dr2["Amt"])).ToString("0.00").PadLeft(15) + (Convert.ToDouble(dr2["tax1"]) + Convert.ToDouble(dr2["tax2"]) + Convert.ToDouble(dr2["tax3"]) + Convert.ToDouble(dr2["tax4"])).ToString("0.00").PadLeft(10) + "\n";
                            Str5 = Str5 + ((dr2["Grp_Desc"]).ToString() + " Discount").PadRight(22) + (Convert.ToDouble(dr2["Disc"])).ToString("0.00").PadLeft(10) + "\n";
                        }



                    }
                    Str5 = Str5 + "------------------------------------------" + "\n";
                    // The Total line uses the same 15/15/10 layout as the group lines above it.
                    Str5 = Str5 + "Total:".PadRight(15) + grdicamt.ToString("0.00").PadLeft(15) + grdictax.ToString("0.00").PadLeft(10) + "\n";
                    Str5 = Str5 + "------------------------------------------" + "\n";


                    // Tax detail: one line per tax name with its taxable base and tax amount.
                    Str5 = Str5 + "Tax Detail" + "\n";
                    Str5 = Str5 + "Tax Name               Taxable       Tax" + "\n";
                    Str5 = Str5 + "------------------------------------------" + "\n";
                    if (checkedListBox1.Visible)
                    {
                        if (item == "")
                        {
                            // Tax rows count only when their Bill_No belongs to a non-cancelled
                            // bill in the range (and, in this variant, in the checked shifts).
                            // Rows are grouped by TaxName from POS_TAXCode.
                            ds = global.GetDataset("select b.TaxName,sum(TaxOnAmt) as [Taxable],sum(TaxAmt) as Tax from pos_Tax_TRN_Data a, POS_TAXCode b where a.TAXID=b.ID and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' and Shift in(" + str3 + ")) group by b.TaxName ", "tbl");
                        }
                        else
                        {
                            ds = global.GetDataset("select b.TaxName,sum(TaxOnAmt) as [Taxable],sum(TaxAmt) as Tax from pos_Tax_TRN_Data a, POS_TAXCode b where a.TAXID=b.ID and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.POSID in(" + item + ") and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' and POSID in(" + item + ") and Shift in(" + str3 + ")) group by b.TaxName ", "tbl");

                        }
                    }
                    else
                        if (item == "")
                    {
                        ds = global.GetDataset("select b.TaxName,sum(TaxOnAmt) as [Taxable],sum(TaxAmt) as Tax from pos_Tax_TRN_Data a, POS_TAXCode b where a.TAXID=b.ID and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C') group by b.TaxName ", "tbl");
                    }
                    else
                    {
                        ds = global.GetDataset("select b.TaxName,sum(TaxOnAmt) as [Taxable],sum(TaxAmt) as Tax from pos_Tax_TRN_Data a, POS_TAXCode b where a.TAXID=b.ID and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.POSID in(" + item + ") and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C') group by b.TaxName ", "tbl");

                    }
                    // Each tax name takes 15 columns, the taxable base 15 and the tax 10.
                    foreach (DataRow dr2 in ds.Tables[0].Rows)
                    {
                        Str5 = Str5 + dr2["TaxName"].ToString().PadRight(15) + Convert.ToDouble(dr2["Taxable"]).ToString("0.00").PadLeft(15) + Convert.ToDouble(dr2["tax"]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    Str5 = Str5 + "------------------------------------------" + "\n";
                    if (checkedListBox1.Visible)
                    {
                        if (item == "")
                        {
                            // Collections are receipts of type 'B', summed per settlement
                            // description for this property. When the shift list is visible they
                            // are limited through the bill subquery.
                            dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='B' and a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "  and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' and Shift in(" + str3 + "))   group by SETT_DESC", global.conn);
                        }
                        else
                        {
                            dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='B' and a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + " and a.POSID in(" + item + ") and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and POSID in (" + item + ") and STS<>'C' and Shift in(" + str3 + "))   group by SETT_DESC", global.conn);
                        }
                    }
                    else
                        if (item == "")
                    {
                        dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='B' and  a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "   group by SETT_DESC", global.conn);
                    }
                    else
                    {
                        dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='B' and  a.SETTID=b.ID and a.POSID in(" + item + ") and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "   group by SETT_DESC", global.conn);
                    }
                    ds1 = new DataSet();
                    dr4.Fill(ds1, "Collection");
                    Str5 = Str5 + "------------------------------------------" + "\n";
                    // grdicamt was reset to 0 just above and now sums the collection amounts for
                    // the Payment Total line.
                    Str5 = Str5 + "Collection Detail" + "\n";
                    grdicamt = 0;
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        grdicamt = grdicamt + Convert.ToDouble(dr2["Amt"]);

                        Str5 = Str5 + (dr2["sett_Desc"]).ToString().PadRight(25) + (Convert.ToDouble(dr2["Amt"])).ToString("0.00").PadLeft(15) + "\n";

                    }
                    ds1.Clear();
                    Str5 = Str5 + "------------------------------------------" + "\n";
                    // The 25-character label plus 15 lines the payment total up with the per-mode
                    // amounts above it.
                    Str5 = Str5 + "Payment Total:           " + grdicamt.ToString("0.00").PadLeft(15) + "\n";

                    grdicamt = 0;
                    Str5 = Str5 + "------------------------------------------" + "\n";
                    if (checkedListBox1.Visible)
                    {
                        if (item == "")
                        {
                            // Tips use the same queries with SETT_TYP 'T'.
                            dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='T' and a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "  and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' and Shift in(" + str3 + "))   group by SETT_DESC", global.conn);
                        }
                        else
                        {
                            dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='T' and a.SETTID=b.ID and a.POSID in(" + item + ") and dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "  and a.Bill_No in(select Bill_No from POS_Bill_trn_Data where dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and STS<>'C' and Shift in(" + str3 + "))   group by SETT_DESC", global.conn);
                        }
                    }
                    else
                        if (item == "")
                    {
                        dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='T' and  a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "   group by SETT_DESC", global.conn);
                    }
                    else
                    {
                        dr4 = new SqlDataAdapter(@"Select sum(Amount) as amt,sett_Desc from pos_REC_TRN_data a,pos_SETTLEMENT_MST b where a.sett_typ='T' and  a.SETTID=b.ID and a.POSID in(" + item + ") and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "   group by SETT_DESC", global.conn);
                    }
                    // A fresh DataSet holds the tip rows, so Tables[0] contains only those.
                    ds1 = new DataSet();
                    dr4.Fill(ds1, "Collection");

                    Str5 = Str5 + "Tip Detail" + "\n";
                    grdicamt = 0;
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        grdicamt = grdicamt + Convert.ToDouble(dr2["Amt"]);

                        Str5 = Str5 + (dr2["sett_Desc"]).ToString().PadRight(25) + (Convert.ToDouble(dr2["Amt"])).ToString("0.00").PadLeft(15) + "\n";

                    }
                    ds1.Clear();
                    Str5 = Str5 + "Tip Total:           " + grdicamt.ToString("0.00").PadLeft(15) + "\n";

                    if (bolshow)
                    {
                        richTextBox1.Text = Str5;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            Str5 = Str5 + "\n";
                        }
                        Str5 = Str5 + (char)27 + "i";
                        PrintReport(Str5);
                    }
                }
                // Product mix over all items, grouped by item description. comp sums the
                // quantities of item lines with status 'Q' and sold sums all other statuses; each
                // is wrapped in isnull so it reads 0. Orders with status 'C' are excluded.
                if (optproductmix.Checked)
                {
                    SqlDataAdapter dr1;

                    string pos = "";
                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        pos = pos + "'" + dr["ID"].ToString() + "',";
                    }
                    if (pos != "") pos = pos.Substring(0, pos.Length - 1);
                    if (pos == "")
                    { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where  C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.sts not in('C') group by C.Item_Desc ", global.conn); }
                    else
                    { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.posid in(" + pos + ") and b.sts not in('C') group by C.Item_Desc ", global.conn); }

                    string MStr;
                    MStr = str + "\n";
                    if (str1 != "")

                        MStr = MStr + str1 + "\n";
                    if (str2 != "")
                        MStr = MStr + str2 + "\n";
                    // The heading columns are Sold, NC and Total, matching the widths 5, 4 and 5
                    // used below.
                    MStr = MStr + "Product Mix Report From : " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                    MStr = MStr + "----------------------------------------" + "\n";

                    MStr = MStr + "Item Name                 Sold  NC Total" + "\n";

                    MStr = MStr + "----------------------------------------" + "\n";
                    DataSet ds = new DataSet();
                    dr1.Fill(ds);

                    foreach (DataRow dr2 in ds.Tables[0].Rows)
                    {
                        // Descriptions of up to 25 characters are padded. Longer ones print their
                        // first 25 characters on the figure line and the rest, unpadded, on the
                        // next. Total is sold + comp in default double formatting; for example 7
                        // and 2 give "9".
                        if (dr2["Item_Desc"].ToString().Length <= 25)
                            MStr = MStr + dr2["Item_Desc"].ToString().PadRight(25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                        else
                        {
                            MStr = MStr + dr2["Item_Desc"].ToString().Substring(0, 25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                            MStr = MStr + dr2["Item_Desc"].ToString().Substring(25) + "\n";
                        }

                    }
                    MStr = MStr + "----------------------------------------" + "\n";
                    // The finished report is passed to global.objmain.Set_ReturnValue before the
                    // print tail is appended, so that value never contains the trailing newlines
                    // or control characters.
                    global.objmain.Set_ReturnValue(MStr);
                    if (bolshow)
                    {
                        richTextBox1.Text = MStr;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            MStr = MStr + "\n";
                        }
                        MStr = MStr + (char)27 + "i";
                        PrintReport(MStr);
                    }
                }
                // Group-wise item report, printed as "Category". checkedListBox1 rows carry ID and
                // Grp_Desc, and item lines are filtered by their own GRPID. With optDetail it
                // shows sold, NC and total per item; otherwise it shows quantity and discounted
                // amount, with totals per group.
                if (optgroupwise.Checked)
                {
                    SqlDataAdapter dr1;
                    string pos = "";

                    string sins = "";
                    foreach (object c in checkedListBox1.CheckedItems)
                    {
                        DataRow row = ((DataRowView)c).Row;
                        sins = row["ID"].ToString();
                    }
                    if (sins == "")
                    {
                        for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                        {
                            checkedListBox1.SetItemChecked(i, true);
                        }
                    }


                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        pos = pos + "'" + dr["ID"].ToString() + "',";
                    }
                    if (pos != "") pos = pos.Substring(0, pos.Length - 1);
                    string MStr;
                    MStr = str + "\n";
                    if (str1 != "")

                        MStr = MStr + str1 + "\n";
                    if (str2 != "")
                        MStr = MStr + str2 + "\n";

                    if (optDetail.Checked)
                    {

                        // Detail layout matches the product mix, but under one heading per checked
                        // group.
                        MStr = MStr + "Category Wise Report From : " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Item Name                 Sold  NC Total" + "\n";

                        MStr = MStr + "----------------------------------------" + "\n";


                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;

                            // Runs one query per checked group, filtered by that group's ID on the
                            // item line.
                            MStr = MStr + "Category: " + dr["Grp_Desc"].ToString() + "\n";
                            if (pos == "")
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where a.GRPID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.sts not in('C') group by C.Item_Desc ", global.conn); }
                            else
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where a.GRPID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.posid in(" + pos + ") and b.sts not in('C') group by C.Item_Desc ", global.conn); }
                            DataSet ds = new DataSet();
                            dr1.Fill(ds);

                            foreach (DataRow dr2 in ds.Tables[0].Rows)
                            {
                                if (dr2["Item_Desc"].ToString().Length <= 25)
                                    MStr = MStr + dr2["Item_Desc"].ToString().PadRight(25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                                else
                                {
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(0, 25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(25) + "\n";
                                }

                            }

                            MStr = MStr + "----------------------------------------" + "\n";
                        }
                    }
                    else
                    {
                        MStr = MStr + "Category Wise Report From : " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Item Name                  Qty    Amount" + "\n";

                        MStr = MStr + "----------------------------------------" + "\n";

                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;

                            MStr = MStr + "Category: " + dr["Grp_Desc"].ToString() + "\n";
                            // The summary variant excludes both 'C' and 'Q' orders, so NC items
                            // count towards neither quantity nor amount.
                            if (pos == "")
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,sum(ITEM_QTY) as sold,sum(ITEM_QTY*ITEM_RATE-ITEM_QTY*ITEM_RATE*a.item_Disc/100) as amt FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where a.GRPID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.sts not in('C','Q') group by C.Item_Desc ", global.conn); }
                            else
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,sum(ITEM_QTY) as sold,sum(ITEM_QTY*ITEM_RATE-ITEM_QTY*ITEM_RATE*a.item_Disc/100) as amt  FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where a.GRPID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.posid in(" + pos + ") and b.sts not in('C','Q') group by C.Item_Desc ", global.conn); }
                            DataSet ds = new DataSet();
                            dr1.Fill(ds);

                            // Group totals restart for each group. They print in default double
                            // formatting, unlike the item amounts, so 1234.5 appears as "1234.5"
                            // rather than "1234.50".
                            Double totalsold = 0, totalamt = 0;

                            foreach (DataRow dr2 in ds.Tables[0].Rows)
                            {

                                if (dr2["Item_Desc"].ToString().Length <= 25)
                                    MStr = MStr + dr2["Item_Desc"].ToString().PadRight(25) + dr2["sold"].ToString().PadLeft(5) + Convert.ToDouble(dr2["amt"]).ToString("0.00").PadLeft(10) + "\n";
                                else
                                {
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(0, 25) + dr2["sold"].ToString().PadLeft(5) + Convert.ToDouble(dr2["amt"]).ToString("0.00").PadLeft(10) + "\n";
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(25) + "\n";
                                }

                                // Each figure is added only when its text is non-empty, so a NULL
                                // sum adds nothing to the totals.
                                if (dr2["sold"].ToString() != "")
                                    totalsold = totalsold + Convert.ToDouble(dr2["sold"].ToString());
                                if (dr2["amt"].ToString() != "")
                                    totalamt = totalamt + Convert.ToDouble(dr2["amt"].ToString());
                            }



                            MStr = MStr + "----------------------------------------" + "\n";
                            MStr = MStr + "Total".PadRight(25) + totalsold.ToString().PadLeft(5) + totalamt.ToString().PadLeft(10) + "\n";
                            MStr = MStr + "----------------------------------------" + "\n";
                        }
                    }
                    // As with the product mix, the report text is handed to Set_ReturnValue before
                    // the print tail is added.
                    global.objmain.Set_ReturnValue(MStr);
                    if (bolshow)
                    {
                        richTextBox1.Text = MStr;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            MStr = MStr + "\n";
                        }
                        MStr = MStr + (char)27 + "i";
                        PrintReport(MStr);
                    }
                }
                // Kitchen-wise item report. It has the same structure as the group report, except
                // that items are filtered by the item master's KITID and the headings use
                // KIT_Desc.
                if (optkitchen.Checked)
                {
                    SqlDataAdapter dr1;

                    string pos = "";

                    string sins = "";
                    foreach (object c in checkedListBox1.CheckedItems)
                    {
                        DataRow row = ((DataRowView)c).Row;
                        sins = row["ID"].ToString();
                    }
                    if (sins == "")
                    {
                        for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                        {
                            checkedListBox1.SetItemChecked(i, true);
                        }
                    }


                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        pos = pos + "'" + dr["ID"].ToString() + "',";
                    }
                    if (pos != "") pos = pos.Substring(0, pos.Length - 1);
                    string MStr;
                    MStr = str + "\n";
                    if (str1 != "")

                        MStr = MStr + str1 + "\n";
                    if (str2 != "")
                        MStr = MStr + str2 + "\n";

                    if (optDetail.Checked)
                    {

                        // Detail variant: sold, NC and total per item under each checked kitchen.
                        MStr = MStr + "Kitchen Wise Report From : " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Item Name                 Sold  NC Total" + "\n";

                        MStr = MStr + "----------------------------------------" + "\n";


                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;

                            MStr = MStr + "Kitchen: " + dr["KIT_Desc"].ToString() + "\n";
                            if (pos == "")
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where c.KITID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.sts not in('C') group by C.Item_Desc ", global.conn); }
                            else
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where c.KITID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.posid in(" + pos + ") and b.sts not in('C') group by C.Item_Desc ", global.conn); }
                            DataSet ds = new DataSet();
                            dr1.Fill(ds);
                            foreach (DataRow dr2 in ds.Tables[0].Rows)
                            {
                                if (dr2["Item_Desc"].ToString().Length <= 25)
                                    MStr = MStr + dr2["Item_Desc"].ToString().PadRight(25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                                else
                                {
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(0, 25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(25) + "\n";
                                }


                            }

                            MStr = MStr + "----------------------------------------" + "\n";
                        }
                    }
                    else
                    {
                        MStr = MStr + "Kitchen Wise Report From : " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Item Name                  Qty    Amount" + "\n";

                        MStr = MStr + "----------------------------------------" + "\n";

                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;

                            MStr = MStr + "Kitchen: " + dr["KIT_Desc"].ToString() + "\n";
                            // Summary variant: quantity and discounted amount per item, excluding
                            // 'C' and 'Q' orders, with kitchen totals in default double
                            // formatting.
                            if (pos == "")
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,sum(item_Qty) as sold,sum(ITEM_QTY*ITEM_RATE-ITEM_QTY*ITEM_RATE*a.item_Disc/100) as amt FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where c.KITID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  group by C.Item_Desc ", global.conn); }
                            else
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,sum(item_Qty) as sold,sum(ITEM_QTY*ITEM_RATE-ITEM_QTY*ITEM_RATE*a.item_Disc/100) as amt FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where C.KITID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.posid in(" + pos + ") group by C.Item_Desc ", global.conn); }

                            DataSet ds = new DataSet();
                            dr1.Fill(ds);
                            Double totalsold = 0, totalamt = 0;

                            foreach (DataRow dr2 in ds.Tables[0].Rows)
                            {

                                if (dr2["Item_Desc"].ToString().Length <= 25)
                                    MStr = MStr + dr2["Item_Desc"].ToString().PadRight(25) + dr2["sold"].ToString().PadLeft(5) + Convert.ToDouble(dr2["amt"]).ToString("0.00").PadLeft(10) + "\n";
                                else
                                {
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(0, 25) + dr2["sold"].ToString().PadLeft(5) + Convert.ToDouble(dr2["amt"]).ToString("0.00").PadLeft(10) + "\n";
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(25) + "\n";
                                }
                                if (dr2["sold"].ToString() != "")
                                    totalsold = totalsold + Convert.ToDouble(dr2["sold"].ToString());
                                if (dr2["amt"].ToString() != "")
                                    totalamt = totalamt + Convert.ToDouble(dr2["amt"].ToString());
                            }

                            MStr = MStr + "----------------------------------------" + "\n";
                            MStr = MStr + "Total".PadRight(25) + totalsold.ToString().PadLeft(5) + totalamt.ToString().PadLeft(10) + "\n";
                            MStr = MStr + "----------------------------------------" + "\n";

                        }
                    }
                    global.objmain.Set_ReturnValue(MStr);
                    if (bolshow)
                    {
                        richTextBox1.Text = MStr;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            MStr = MStr + "\n";
                        }
                        MStr = MStr + (char)27 + "i";
                        PrintReport(MStr);
                    }
                }

                // Sub-category item report, with the same structure again: items are filtered on
                // the item master's CATID and headings show CAT_Desc.
                if (optcategorywise.Checked)
                {
                    SqlDataAdapter dr1;
                    string pos = "";

                    string sins = "";
                    foreach (object c in checkedListBox1.CheckedItems)
                    {
                        DataRow row = ((DataRowView)c).Row;
                        sins = row["ID"].ToString();
                    }
                    if (sins == "")
                    {
                        for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                        {
                            checkedListBox1.SetItemChecked(i, true);
                        }
                    }


                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        pos = pos + "'" + dr["ID"].ToString() + "',";
                    }
                    if (pos != "") pos = pos.Substring(0, pos.Length - 1);
                    string MStr;
                    MStr = str + "\n";
                    if (str1 != "")

                        MStr = MStr + str1 + "\n";
                    if (str2 != "")
                        MStr = MStr + str2 + "\n";

                    if (optDetail.Checked)
                    {

                        // Detail variant: sold, NC and total per item under each checked
                        // sub-category.
                        MStr = MStr + "Sub Category Wise Report From : " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Item Name                 Sold  NC Total" + "\n";

                        MStr = MStr + "----------------------------------------" + "\n";


                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;

                            MStr = MStr + "Sub Category: " + dr["CAT_Desc"].ToString() + "\n";
                            if (pos == "")
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where c.CATID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.sts not in('C') group by C.Item_Desc ", global.conn); }
                            else
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,isnull(sum(case when a.STS='Q' then item_Qty end),0) as comp,isnull(sum(case when a.STS<>'Q' then item_Qty end),0) as sold FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where c.CATID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.posid in(" + pos + ") and b.sts not in('C') group by C.Item_Desc ", global.conn); }
                            DataSet ds = new DataSet();
                            dr1.Fill(ds);

                            foreach (DataRow dr2 in ds.Tables[0].Rows)
                            {
                                if (dr2["Item_Desc"].ToString().Length <= 25)
                                    MStr = MStr + dr2["Item_Desc"].ToString().PadRight(25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                                else
                                {
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(0, 25) + dr2["sold"].ToString().PadLeft(5) + dr2["comp"].ToString().PadLeft(4) + (Convert.ToDouble(dr2["sold"]) + Convert.ToDouble(dr2["comp"])).ToString().PadLeft(5) + "\n";
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(25) + "\n";
                                }


                            }

                            MStr = MStr + "----------------------------------------" + "\n";
                        }
                    }
                    else
                    {
                        MStr = MStr + "Sub Category Wise Report From : " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Item Name                  Qty    Amount" + "\n";

                        MStr = MStr + "----------------------------------------" + "\n";


                        foreach (object c in checkedListBox1.CheckedItems)
                        {
                            DataRow dr = ((DataRowView)c).Row;

                            MStr = MStr + "Sub Category: " + dr["CAT_Desc"].ToString() + "\n";

                            // Summary variant: per-item quantity and discounted amount for orders
                            // not in status 'C' or 'Q', optionally limited to the checked POS IDs.
                            if (pos == "")
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,  sum(item_Qty) as sold,sum(ITEM_QTY*ITEM_RATE-ITEM_QTY*ITEM_RATE*a.item_Disc/100) as amt  FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where c.CATID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  group by C.Item_Desc ", global.conn); }
                            else
                            { dr1 = new SqlDataAdapter("SELECT C.ITEM_DESC,  sum(item_Qty) as sold,sum(ITEM_QTY*ITEM_RATE-ITEM_QTY*ITEM_RATE*a.item_Disc/100) as amt  FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_iTEM_mST C where c.CATID='" + dr["ID"].ToString() + "' and C.ID=A.iTEMiD AND b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and b.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and b.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and a.posid in(" + pos + ")  group by C.Item_Desc ", global.conn); }
                            DataSet ds = new DataSet();
                            dr1.Fill(ds);
                            Double totalsold = 0, totalamt = 0;
                            foreach (DataRow dr2 in ds.Tables[0].Rows)
                            {

                                if (dr2["Item_Desc"].ToString().Length <= 25)
                                    MStr = MStr + dr2["Item_Desc"].ToString().PadRight(25) + dr2["sold"].ToString().PadLeft(5) + Convert.ToDouble(dr2["amt"]).ToString("0.00").PadLeft(10) + "\n";
                                else
                                {
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(0, 25) + dr2["sold"].ToString().PadLeft(5) + Convert.ToDouble(dr2["amt"]).ToString("0.00").PadLeft(10) + "\n";
                                    MStr = MStr + dr2["Item_Desc"].ToString().Substring(25) + "\n";
                                }
                                if (dr2["sold"].ToString() != "")
                                    totalsold = totalsold + Convert.ToDouble(dr2["sold"].ToString());
                                if (dr2["amt"].ToString() != "")
                                    totalamt = totalamt + Convert.ToDouble(dr2["amt"].ToString());
                            }


                            MStr = MStr + "----------------------------------------" + "\n";
                            MStr = MStr + "Total".PadRight(25) + totalsold.ToString().PadLeft(5) + totalamt.ToString().PadLeft(10) + "\n";
                            MStr = MStr + "----------------------------------------" + "\n";

                        }
                    }
                    global.objmain.Set_ReturnValue(MStr);
                    if (bolshow)
                    {
                        richTextBox1.Text = MStr;
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            MStr = MStr + "\n";
                        }
                        MStr = MStr + (char)27 + "i";
                        PrintReport(MStr);
                    }
                }

                // Per-POS sale summary. For each active POS (only the checked ones, or all when
                // none is checked) it prints bill aggregates, settlement and tip totals, and group
                // figures. When two or more POS blocks are written, an all-POS block follows.
                if (optpossalesummary.Checked)
                {
                    SqlDataAdapter drpos;
                    SqlDataAdapter drs;
                    DataSet ds1 = new DataSet();

                    // The tax labels from POS_Config label the four tax lines in every block.
                    string tax1, tax2, tax3, tax4;
                    tax1 = ""; tax2 = ""; tax3 = ""; tax4 = "";
                    sqlcom1.CommandText = "select tax1,tax2,tax3,TAX4 from POS_Config";
                    sqlcom1.Connection = global.conn;
                    sqladr = sqlcom1.ExecuteReader();

                    if (sqladr.Read())
                    {
                        tax1 = sqladr["tax1"].ToString();
                        tax2 = sqladr["tax2"].ToString();
                        tax3 = sqladr["tax3"].ToString();
                        tax4 = sqladr["tax4"].ToString();
                    }
                    sqladr.Dispose();
                    sqlcom1.Dispose();




                    string idd = "";
                    foreach (object c in lstpos.CheckedItems)
                    {
                        DataRow dr = ((DataRowView)c).Row;
                        idd = idd + "'" + dr["ID"].ToString() + "',";
                    }
                    if (idd != "") idd = idd.Substring(0, idd.Length - 1);
                    // idd decides which POS master rows are listed. The per-POS queries then
                    // filter on each POS ID in turn.
                    if (idd != "")
                        drpos = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST where Status='A' and ID in(" + idd + ")", global.conn);
                    else
                        drpos = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST where status='A'", global.conn);
                    DataSet dspos = new DataSet();
                    drpos.Fill(dspos);
                    string MStr;

                    MStr = str + "\n";
                    if (str1 != "")
                    {

                        MStr = MStr + str1 + "\n";
                    }
                    if (str2 != "")
                    {

                        MStr = MStr + str2 + "\n";
                    }

                    MStr = MStr + "----------------------------------------" + "\n";

                    MStr = MStr + "Sale Summary From  " + Convert.ToDateTime(lblfromDate.Text).ToString("dd/MM/yyyy") + " To " + Convert.ToDateTime(lblToDate.Text).ToString("dd/MM/yyyy") + "\n";
                    MStr = MStr + "----------------------------------------" + "\n";

                    // i counts the POS blocks written and decides whether the all-POS block is
                    // added.
                    int i = 0;

                    foreach (DataRow dr1 in dspos.Tables[0].Rows)
                    {
                        i++;

                        // Each block opens with the POS description and a 25-dash rule.
                        MStr = MStr + dr1["POS_DESC"].ToString() + "\n";

                        MStr = MStr + "-------------------------" + "\n";
                        string adstr;

                        // Unlike the overall sale summary, only cancelled ('C') bills are left out
                        // here; bills with status 'Q' are counted.
                        adstr = "SELECT count(Bill_no) as BillNo,isnull(sum(convert(float,Total)),0) as Amt,isnull(sum(convert(float,Taxable)),0) as Taxable,isnull(sum(convert(float,NonTaxable)),0) as Nontax,isnull(sum(convert(float,Tax1)),0) as Tax1,isnull(sum(convert(float,Tax2)),0) as Tax2,isnull(sum(convert(float,Tax3)),0) as Tax3,isnull(sum(convert(float,Tax4)),0) as Tax4,isnull(sum(convert(float,Disc)),0) as Discount,isnull(sum(Roundoff),0) as Rndoff,isnull(sum(SUB_TOTAL),0) as SubTotal,Min(Bill_No) as minBill,Max(Bill_No) as maxBill,sum(Pax) as cvr FROM POS_BILL_TRN_Data a where  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and  dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'and sts<>'C' and a.POSID ='" + dr1["ID"].ToString() + "'";

                        SqlDataAdapter Drpost = new SqlDataAdapter(adstr, global.conn);
                        // ds1 is shared across all POS blocks. Each Fill adds rows to its POSSale
                        // table, and the ds1.Clear() after the block removes them, so Tables[0]
                        // holds only the current POS's row. Without that Clear, rows from earlier
                        // POS blocks would be printed again in later ones.
                        Drpost.Fill(ds1, "POSSale");
                        foreach (DataRow dr in ds1.Tables[0].Rows)
                        {

                            MStr = MStr + "Total Bills  ".PadRight(25) + ": " + dr["BillNo"].ToString().PadLeft(10) + "\n";
                            MStr = MStr + "Start Bill Number ".PadRight(25) + ": " + dr["minBill"].ToString().PadLeft(10) + "\n";
                            MStr = MStr + "End Bill Number ".PadRight(25) + ": " + dr["maxBill"].ToString().PadLeft(10) + "\n";

                            MStr = MStr + "Net Sale    ".PadRight(25) + ": " + (Convert.ToDouble(dr["Subtotal"]) - Convert.ToDouble(dr["Discount"])).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Discount    ".PadRight(25) + ": " + Convert.ToDouble(dr["Discount"]).ToString("0.00").PadLeft(10) + "\n";

                            MStr = MStr + "Round Off   ".PadRight(25) + ": " + Convert.ToDouble(dr["Rndoff"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Taxable     ".PadRight(25) + ": " + Convert.ToDouble(dr["Taxable"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Tax Free    ".PadRight(25) + ": " + Convert.ToDouble(dr["Nontax"]).ToString("0.00").PadLeft(10) + "\n";
                            // Each tax line is labelled with the POS_Config name padded to 25. An
                            // empty label leaves only padding before the colon.
                            MStr = MStr + tax1.PadRight(25) + ": " + Convert.ToDouble(dr["tax1"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + tax2.PadRight(25) + ": " + Convert.ToDouble(dr["tax2"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + tax3.PadRight(25) + ": " + Convert.ToDouble(dr["tax3"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + tax4.PadRight(25) + ": " + Convert.ToDouble(dr["tax4"]).ToString("0.00").PadLeft(10) + "\n";


                            MStr = MStr + "Gross Amount ".PadRight(25) + ": " + Convert.ToDouble(dr["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                            if ((dr["cvr"]).ToString() != "")
                            {
                                MStr = MStr + "Total Pax ".PadRight(25) + ": " + Convert.ToDouble(dr["cvr"]).ToString("0").PadLeft(10) + "\n";
                                // Average per cover is computed as in the overall summary: net
                                // sale divided by pax, skipped when pax text is "0".
                                if ((dr["cvr"]).ToString() != "0")
                                    MStr = MStr + "Total APC ".PadRight(25) + ": " + ((Convert.ToDouble(dr["Subtotal"]) - Convert.ToDouble(dr["Discount"])) / Convert.ToDouble(dr["cvr"])).ToString("0.00").PadLeft(10) + "\n";
                            }


                        }
                        ds1.Clear();

                        // Settlement totals per description for this POS and property, for
                        // receipts of type 'B'. The tip query that follows uses type 'T'.
                        string strs = "Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_Data a,POS_SETTLEMENT_MST b where a.SETT_TYP='B' and a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + " and POSID='" + dr1["ID"].ToString() + "'  group by SETT_DESC";
                        drs = new SqlDataAdapter(strs, global.conn);

                        DataSet ds = new DataSet();
                        drs.Fill(ds, "Collection");
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Settlement Detail\n";

                        foreach (DataRow dr2 in ds.Tables[0].Rows)
                        {
                            MStr = MStr + dr2["sett_Desc"].ToString().PadRight(25) + ": " + Convert.ToDouble(dr2["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                        }
                        ds.Clear();
                        strs = "Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_Data a,POS_SETTLEMENT_MST b where a.SETT_TYP='T' and a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + " and POSID='" + dr1["ID"].ToString() + "'  group by SETT_DESC";
                        drs = new SqlDataAdapter(strs, global.conn);
                        ds = new DataSet();
                        drs.Fill(ds, "Collection");
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Tip Detail\n";

                        foreach (DataRow dr3 in ds.Tables[0].Rows)
                        {
                            MStr = MStr + dr3["sett_Desc"].ToString().PadRight(25) + ": " + Convert.ToDouble(dr3["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                        }
                        ds.Clear();

                        DataSet dsR = new DataSet();
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Group Detail\n";
                        string str9;
                        // Group figures for this POS use the same discount arithmetic as the
                        // overall sale summary. Tax lines are printed only for non-NULL sums,
                        // while Amt and Disc are always converted.
                        str9 = "SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM pos_ITEM_TRN_data a,pos_ORDER_TRN_Data b,POS_GROUP_MST e where a.Grpid=e.ID and  b.sts not in('C','Q') and  a.POSid=b.posid and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + " and a.POSid ='" + dr1["ID"].ToString() + "' group by Grp_Desc ";

                        drs = new SqlDataAdapter(str9, global.conn);
                        drs.Fill(dsR, "ItemList");
                        foreach (DataRow dr2 in dsR.Tables[0].Rows)
                        {
                            MStr = MStr + dr2["Grp_Desc"].ToString() + "\n";
                            MStr = MStr + "Amount ".PadRight(25) + ": " + Convert.ToDouble(dr2["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Discount ".PadRight(25) + ": " + Convert.ToDouble(dr2["Disc"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax1"].ToString() != "")
                                MStr = MStr + tax1.PadRight(25) + ": " + Convert.ToDouble(dr2["tax1"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax2"].ToString() != "")
                                MStr = MStr + tax2.PadRight(25) + ": " + Convert.ToDouble(dr2["tax2"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax3"].ToString() != "")
                                MStr = MStr + tax3.PadRight(25) + ": " + Convert.ToDouble(dr2["tax3"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax4"].ToString() != "")
                                MStr = MStr + tax4.PadRight(25) + ": " + Convert.ToDouble(dr2["tax4"]).ToString("0.00").PadLeft(10) + "\n";
                        }
                        dsR.Clear();

                        MStr = MStr + "----------------------------------------" + "\n";
                    }
                    // The all-POS block is written only when more than one POS block was produced.
                    // Its queries have no POSID condition, so it covers every POS in the date
                    // range even when only some were checked.
                    if (i > 1)
                    {
                        MStr = MStr + "ALL POS SUMMARY\n";
                        MStr = MStr + "-------------------------" + "\n";
                        // This aggregate does not select the first and last bill numbers, so the
                        // all-POS block has no Start or End Bill lines.
                        string adstr = "SELECT count(Bill_no) as BillNo,isnull(sum(convert(float,Total)),0) as Amt,isnull(sum(convert(float,Taxable)),0) as Taxable,isnull(sum(convert(float,NonTaxable)),0) as Nontax,isnull(sum(convert(float,Tax1)),0) as Tax1,isnull(sum(convert(float,Tax2)),0) as Tax2,isnull(sum(convert(float,Tax3)),0) as Tax3,isnull(sum(convert(float,Tax4)),0) as Tax4,isnull(sum(convert(float,Disc)),0) as Discount,isnull(sum(Roundoff),0) as Rndoff,isnull(sum(SUB_TOTAL),0) as SubTotal,sum(pax) as cvr FROM pos_BILL_TRN_Data a where  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and sts<>'C' ";
                        SqlDataAdapter Drpost = new SqlDataAdapter(adstr, global.conn);
                        Drpost.Fill(ds1, "POSSale");
                        foreach (DataRow dr in ds1.Tables[0].Rows)
                        {
                            MStr = MStr + "Total Bills  ".PadRight(25) + ": " + dr["BillNo"].ToString().PadLeft(10) + "\n";
                            MStr = MStr + "Net Sale    ".PadRight(25) + ": " + (Convert.ToDouble(dr["Subtotal"]) - Convert.ToDouble(dr["Discount"])).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Discount    ".PadRight(25) + ": " + Convert.ToDouble(dr["Discount"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Round Off   ".PadRight(25) + ": " + Convert.ToDouble(dr["Rndoff"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Taxable     ".PadRight(25) + ": " + Convert.ToDouble(dr["Taxable"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Tax Free    ".PadRight(25) + ": " + Convert.ToDouble(dr["Nontax"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + tax1.PadRight(25) + ": " + Convert.ToDouble(dr["tax1"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + tax2.PadRight(25) + ": " + Convert.ToDouble(dr["tax2"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + tax3.PadRight(25) + ": " + Convert.ToDouble(dr["tax3"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + tax4.PadRight(25) + ": " + Convert.ToDouble(dr["tax4"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Gross Amount ".PadRight(25) + ": " + Convert.ToDouble(dr["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                            if ((dr["cvr"]).ToString() != "")
                            {
                                MStr = MStr + "Total Pax ".PadRight(25) + ": " + Convert.ToDouble(dr["cvr"]).ToString("0").PadLeft(10) + "\n";
                                if ((dr["cvr"]).ToString() != "0")
                                    MStr = MStr + "Total APC ".PadRight(25) + ": " + ((Convert.ToDouble(dr["Subtotal"]) - Convert.ToDouble(dr["Discount"])) / Convert.ToDouble(dr["cvr"])).ToString("0.00").PadLeft(10) + "\n";
                            }
                        }
                        ds1.Clear();

                        // All-POS settlement totals for receipts of type 'B' at this property,
                        // grouped by description. The next query does the same for tips with type
                        // 'T'.
                        string strs = "Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_Data a,POS_SETTLEMENT_MST b where a.SETT_TYP='B' and a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "   group by SETT_DESC";
                        drs = new SqlDataAdapter(strs, global.conn);
                        DataSet ds = new DataSet();
                        drs.Fill(ds, "Collection");
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Settlement Detail\n";
                        foreach (DataRow dr2 in ds.Tables[0].Rows)
                        {
                            MStr = MStr + dr2["sett_Desc"].ToString().PadRight(25) + ": " + Convert.ToDouble(dr2["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                        }
                        ds.Clear();

                        strs = "Select sum(Amount) as amt,sett_Desc from POS_REC_TRN_Data a,POS_SETTLEMENT_MST b where  a.SETT_TYP='T' and a.SETTID=b.ID and  dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'  and Property_ID=" + global.objmain.getPropertyID() + "   group by SETT_DESC";
                        drs = new SqlDataAdapter(strs, global.conn);
                        ds = new DataSet();
                        drs.Fill(ds, "Collection");
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "TIP Detail\n";
                        foreach (DataRow dr3 in ds.Tables[0].Rows)
                        {
                            MStr = MStr + dr3["sett_Desc"].ToString().PadRight(25) + ": " + Convert.ToDouble(dr3["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                        }
                        ds.Clear();

                        DataSet dsR = new DataSet();
                        MStr = MStr + "----------------------------------------" + "\n";
                        MStr = MStr + "Group Detail\n";
                        // All-POS group figures, using the same discounted amount, discount and
                        // four tax sums as each POS block.
                        string str9 = "SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,sum(Item_Qty*Item_Rate*a.Item_Disc/100) as Disc,sum(ITEM_TAX1) as tax1,sum(ITEM_TAX2) as tax2,sum(ITEM_TAX3) as tax3,sum(ITEM_TAX4) as tax4,Grp_Desc FROM POS_ITEM_TRN_Data a,POS_ORDER_TRN_Data b,POS_GROUP_MST e where a.GRPID=e.ID  and  b.sts not in('C','Q') and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "' and  a.Property_ID=" + global.objmain.getPropertyID() + "  group by Grp_Desc ";
                        drs = new SqlDataAdapter(str9, global.conn);
                        drs.Fill(dsR, "ItemList");
                        foreach (DataRow dr2 in dsR.Tables[0].Rows)
                        {
                            MStr = MStr + dr2["Grp_Desc"].ToString() + "\n";
                            MStr = MStr + "Amount ".PadRight(25) + ": " + Convert.ToDouble(dr2["Amt"]).ToString("0.00").PadLeft(10) + "\n";
                            MStr = MStr + "Discount ".PadRight(25) + ": " + Convert.ToDouble(dr2["Disc"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax1"].ToString() != "")
                                MStr = MStr + tax1.PadRight(25) + ": " + Convert.ToDouble(dr2["tax1"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax2"].ToString() != "")
                                MStr = MStr + tax2.PadRight(25) + ": " + Convert.ToDouble(dr2["tax2"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax3"].ToString() != "")
                                MStr = MStr + tax3.PadRight(25) + ": " + Convert.ToDouble(dr2["tax3"]).ToString("0.00").PadLeft(10) + "\n";
                            if (dr2["tax4"].ToString() != "")
                                MStr = MStr + tax4.PadRight(25) + ": " + Convert.ToDouble(dr2["tax4"]).ToString("0.00").PadLeft(10) + "\n";
                        }
                        dsR.Clear();
                        MStr = MStr + "----------------------------------------" + "\n";
                    }
                    MStr = MStr + "----------------------------------------" + "\n";
                    Cursor.Current = Cursors.Default;
                    if (bolshow)
                    {
                        richTextBox1.Text = MStr;
                    }
                    else
                    {
                        // Same print tail as the other reports. The counter is named i1 because i
                        // from the POS loop is still in scope.
                        for (int i1 = 0; i1 < 5; i1++)
                        {
                            MStr = MStr + "\n";
                        }
                        MStr = MStr + (char)27 + "i";
                        PrintReport(MStr);
                    }



                }

            }
            catch (Exception ee) { MessageBox.Show(ee.Message.ToString(), "Error"); }

        }
    }
}
