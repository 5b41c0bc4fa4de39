/*
 * Code behind the receipt printer report form: it sends raw byte buffers to Windows printer queues
 * and sets up the filter lists for each report option. PrintReport turns text into a byte buffer
 * with a control prefix and two trailing bytes. It looks up this machine's printers in POS_Printer
 * and hands the same buffer to Print once per printer; Print opens the queue, writes one document
 * with one page, and releases what it opened. The option handlers share checkedListBox1,
 * checkedListBox2, panelshift and pnlterminal: each sets which of them are visible and refills a
 * list from a master table, a shift count or the distinct IPADD values between the two date
 * labels.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Restaurant;
using System.Data.SqlClient;
using Restaurant.Reports;

namespace Restaurant.Reports
{
    public partial class frmReceiptPrinterReport : Form
    {
        /// <summary>
        /// Spools the bytes unchanged to the named printer. On a failed Win32 call it shows a
        /// message box for the open and start-document steps, releases whatever was opened, and
        /// throws a Win32Exception carrying that call's error code.
        /// </summary>
        internal static void Print(string printerName, byte[] document)
        {
            // Create a POS_PRINTer_INFO_1 for RAW memory buffer
            NativeMethodss.DOC_INFO_1 docInfo1 = new NativeMethodss.DOC_INFO_1();
            // The RAW data type makes the spooler pass the bytes to the printer without rendering
            // them, so the buffer must already be in the printer's own command format.
            docInfo1.pDataType = "RAW";
            docInfo1.pDocName = "POS PRINT";
            // Open the POS_PRINTer
            IntPtr hPrinter = new IntPtr(0);

            // If Open succeeded, write the memory block to a document on the POS_PRINTer
            if (NativeMethodss.OpenPrinter(printerName.Normalize(), out hPrinter, IntPtr.Zero) == true)
            {
                // Start a document on printer queue
                if (NativeMethodss.StartDocPrinter(hPrinter, 1, docInfo1) == true)
                {
                    int dwWritten;

                    // WritePrinter takes a pointer, so the managed array is copied into unmanaged
                    // memory. That memory is freed on both the success path and the failure path
                    // below.
                    byte[] data = document;
                    IntPtr pData = Marshal.AllocCoTaskMem(data.Length);
                    Marshal.Copy(data, 0, pData, data.Length);

                    if (NativeMethodss.StartPagePrinter(hPrinter) == true)
                    {
                        // The written count is not compared with data.Length, so a short write
                        // raises no error here.
                        NativeMethodss.WritePrinter(hPrinter, pData, data.Length, out dwWritten);
                        NativeMethodss.EndPagePrinter(hPrinter);
                    }
                    else
                    {
                        // The parameterless Win32Exception reads the last Win32 error code, so it
                        // has to be created right after the failing call, before the clean-up.
                        Win32Exception error = new Win32Exception();
                        Marshal.FreeCoTaskMem(pData);
                        NativeMethodss.EndDocPrinter(hPrinter);
                        NativeMethodss.ClosePrinter(hPrinter);
                        throw error;
                    }
                    // Reached only after StartPagePrinter succeeded; the failure branch above has
                    // already freed the buffer and thrown.
                    Marshal.FreeCoTaskMem(pData);

                    NativeMethodss.EndDocPrinter(hPrinter);
                }
                else
                {
                    // Created before ClosePrinter and MessageBox.Show so that the last Win32 error
                    // still belongs to StartDocPrinter.
                    Win32Exception error = new Win32Exception();
                    NativeMethodss.ClosePrinter(hPrinter);
                    MessageBox.Show("Print Error");
                    throw error;
                }
                // Closing the handle here ends the success path. Every failure path closes the
                // handle itself, or never opened it, before throwing.
                NativeMethodss.ClosePrinter(hPrinter);
            }
            else
            {
                // OpenPrinter failed, so there is no handle to close; only the error code is kept.
                Win32Exception error = new Win32Exception();
                MessageBox.Show("Error");
                throw error;
            }
        }

        /// <summary>
        /// Sends strstring to every printer registered for this machine with Flag 'B'. If the query
        /// returns no rows, nothing is printed and no message appears.
        /// </summary>
        private void PrintReport(string strstring)
        {
            // Exceptions thrown by Print or the printer query end here; their message is shown
            // after any message box of Print's own.
            try
            {
                string esc = "";
                MemoryStream ms = new MemoryStream();
                // The buffer is the UTF-8 bytes of esc, written as a byte array so that
                // BinaryWriter adds no length prefix, then 0x42 and 0x03.
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // The two escape sequences go before the text. For example, strstring "AB"
                    // gives the bytes 27, 64, 27, 97, 1, 65, 66, then 0x42 and 0x03, nine bytes in
                    // all. Characters above 127 take more than one byte in UTF-8.
                    esc = esc + Convert.ToChar(27) + Convert.ToChar(64);
                    esc = esc + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1);

                    esc = esc + strstring;
                    //append string
                    bw.Write(System.Text.Encoding.UTF8.GetBytes(esc));
                    bw.Write((byte)0x42);
                    bw.Write((byte)0x03);
                    // Flushing before ms.ToArray makes sure every written byte is in the stream.
                    // Disposing the writer at the end of the using block also closes ms, so the
                    // array has to be taken inside the block.
                    bw.Flush();

                    SqlCommand cmdcheck4 = new SqlCommand();
                    cmdcheck4.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    // The machine name is passed as a parameter, so its text cannot change the
                    // query.
                    cmdcheck4.Parameters.AddWithValue("@MachineName", Convert.ToString(global.objmain.Get_MachineName()) ?? "");
                    cmdcheck4.Connection = global.conn;
                    // The reader is closed even when Print throws, as later commands share the connection.
                    using (SqlDataReader rdrcheck4 = cmdcheck4.ExecuteReader())
                    {
                        while (rdrcheck4.Read())
                        {
                            // ms.ToArray returns a new copy for each printer row. Every printer
                            // gets the identical buffer.
                            Print(rdrcheck4["Printer"].ToString(), ms.ToArray());
                        }
                    }
                    cmdcheck4.Dispose();
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error");
            }
        }

        /// <summary>
        /// The show and print buttons both call ReportShow and differ only in the flag they pass.
        /// </summary>
        private void btnshow_Click(object sender, EventArgs e)
        {
            ReportShow(true);
        }

        private void btnclose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ReportShow(false);
        }

        /// <summary>
        /// Lists one entry per shift only when Get_g_strBOS is true. If POS_Config has several
        /// rows, the last row's No_Shift wins; an empty table gives zero shifts. For example,
        /// No_Shift 3 gives SHIFT1, SHIFT2 and SHIFT3.
        /// </summary>
        private void optsalereport_CheckedChanged(object sender, EventArgs e)
        {
            pnlterminal.Visible = false;
            panelshift.Visible = false;
            // The DataSource is cleared first because Items cannot be changed while
            // checkedListBox1 is bound.
            checkedListBox1.DataSource = null;
            if (global.objmain.Get_g_strBOS() == true)
            {
                checkedListBox1.Visible = true;
                Int32 intCntShift = 0;
                DataSet dsshift = global.GetDataset("select No_Shift from POS_Config", "tbl");
                foreach (DataRow dr in dsshift.Tables[0].Rows)
                {
                    intCntShift = Convert.ToInt32(dr[0]);
                }
                checkedListBox1.Items.Clear();
                for (Int32 j = 1; j <= intCntShift; j++)
                {
                    checkedListBox1.Items.Add("SHIFT" + j.ToString());
                }
            }
            else
                checkedListBox1.Visible = false;
        }

        private void optproductmix_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = false;
            pnlterminal.Visible = false;
            panelshift.Visible = false;
        }

        private void optpossalesummary_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = false;
            pnlterminal.Visible = false;
            panelshift.Visible = false;
        }

        /// <summary>
        /// Same steps as optsalereport_CheckedChanged: shift entries in checkedListBox1 only when
        /// Get_g_strBOS is true.
        /// </summary>
        private void optsalesum_CheckedChanged(object sender, EventArgs e)
        {
            pnlterminal.Visible = false;
            panelshift.Visible = false;
            checkedListBox1.DataSource = null;
            if (global.objmain.Get_g_strBOS() == true)
            {
                checkedListBox1.Visible = true;
                Int32 intCntShift = 0;
                DataSet dsshift = global.GetDataset("select No_Shift from POS_Config", "tbl");
                foreach (DataRow dr in dsshift.Tables[0].Rows)
                {
                    intCntShift = Convert.ToInt32(dr[0]);
                }
                checkedListBox1.Items.Clear();
                for (Int32 j = 1; j <= intCntShift; j++)
                {
                    checkedListBox1.Items.Add("SHIFT" + j.ToString());
                }
            }
            else
                checkedListBox1.Visible = false;
        }

        /// <summary>
        /// Uses both lists: shifts go into checkedListBox2 inside panelshift, and checkedListBox1
        /// is bound to the settlement master, showing SETT_DESC with ID as its value.
        /// </summary>
        private void optcollection_CheckedChanged(object sender, EventArgs e)
        {
            pnlterminal.Visible = false;
            checkedListBox1.Visible = true;

            if (global.objmain.Get_g_strBOS() == true)
            {
                panelshift.Visible = true;
                checkedListBox2.Visible = true;
                Int32 intCntShift = 0;
                DataSet dsshift = global.GetDataset("select No_Shift from POS_Config", "tbl");
                foreach (DataRow dr in dsshift.Tables[0].Rows)
                {
                    intCntShift = Convert.ToInt32(dr[0]);
                }
                checkedListBox2.Items.Clear();
                for (Int32 j = 1; j <= intCntShift; j++)
                {
                    checkedListBox2.Items.Add("SHIFT" + j.ToString());
                }
            }
            else
                checkedListBox2.Visible = false;

            // Binding replaces any items added to checkedListBox1 by earlier handlers.
            DataSet dssettlment = global.GetDataset("Select ID,SETT_DESC from POS_SETTLEMENT_MST", "tbl");
            checkedListBox1.DataSource = dssettlment.Tables[0];
            checkedListBox1.DisplayMember = "SETT_DESC";
            checkedListBox1.ValueMember = "ID";
        }



        /// <summary>
        /// Binds checkedListBox1 to employees, showing Name with UserID as its value.
        /// </summary>
        private void optuserwisecollection_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = true;
            panelshift.Visible = false;
            pnlterminal.Visible = false;
            DataSet dsUser = global.GetDataset("Select UserID,Name from POS_EMP_MST", "tbl");
            checkedListBox1.DataSource = dsUser.Tables[0];
            checkedListBox1.DisplayMember = "Name";
            checkedListBox1.ValueMember = "UserID";
        }

        private void optgroupwise_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = true;
            panelshift.Visible = false;
            pnlterminal.Visible = false;
            DataSet dsgroup = global.GetDataset("Select ID,Grp_Desc from POS_Group_MST", "tbl");
            checkedListBox1.DataSource = dsgroup.Tables[0];
            checkedListBox1.DisplayMember = "Grp_Desc";
            checkedListBox1.ValueMember = "ID";
        }

        private void optcategorywise_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = true;
            panelshift.Visible = false;
            pnlterminal.Visible = false;
            DataSet dscat = global.GetDataset("Select ID,CAT_Desc from POS_CAT_MST", "tbl");
            checkedListBox1.DataSource = dscat.Tables[0];
            checkedListBox1.DisplayMember = "CAT_Desc";
            checkedListBox1.ValueMember = "ID";
        }

        private void lblfromDate_Click(object sender, EventArgs e)
        {

        }

        private void optpayoutreport_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = false;
            panelshift.Visible = false;
            pnlterminal.Visible = false;
        }

        /// <summary>
        /// Uses the same category list as optcategorywise_CheckedChanged.
        /// </summary>
        private void optstockreport_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = true;
            panelshift.Visible = false;
            pnlterminal.Visible = false;
            DataSet dscat = global.GetDataset("Select ID,CAT_Desc from POS_CAT_MST", "tbl");
            checkedListBox1.DataSource = dscat.Tables[0];
            checkedListBox1.DisplayMember = "CAT_Desc";
            checkedListBox1.ValueMember = "ID";
        }

        private void optkitchen_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Visible = true;
            panelshift.Visible = false;
            pnlterminal.Visible = false;
            DataSet dskit = global.GetDataset("Select ID,KIT_Desc from POS_KIT_MST", "tbl");
            checkedListBox1.DataSource = dskit.Tables[0];
            checkedListBox1.DisplayMember = "KIT_Desc";
            checkedListBox1.ValueMember = "ID";
        }

        /// <summary>
        /// Toggles all items. s ends up holding the last checked item, as the first column of a
        /// bound row or the item's text. If nothing is checked (or that value is empty), every item
        /// is checked; otherwise every item is unchecked.
        /// </summary>
        private void chkselect_CheckedChanged(object sender, EventArgs e)
        {
            string s = "";
            foreach (object c in checkedListBox1.CheckedItems)
            {
                DataRowView drv = c as DataRowView;
                s = drv != null ? drv.Row[0].ToString() : Convert.ToString(c);
            }
            if (s == "")
            {
                for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                {
                    checkedListBox1.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i <= checkedListBox1.Items.Count - 1; i++)
                {
                    checkedListBox1.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Lists each distinct IPADD billed between the two date labels, both days included. The
        /// labels are parsed with Convert.ToDateTime in the current culture and sent as yyyy/MM/dd;
        /// text that does not parse throws here.
        /// </summary>
        private void optterminal_CheckedChanged(object sender, EventArgs e)
        {

            pnlterminal.Visible = true;
            panelshift.Visible = false;
            checkedListBox1.Visible = true;
            // Unbinding before Items.Clear lets the IP addresses be added as plain strings.
            checkedListBox1.DataSource = null;
            checkedListBox1.Items.Clear();
            DataSet dspaymentmst = global.GetDataset("Select Distinct IPADD from POS_BILL_TRN_DATA where DT>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and DT<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");

            foreach (DataRow dr in dspaymentmst.Tables[0].Rows)
            {
                checkedListBox1.Items.Add(dr[0].ToString());
            }
        }

        /// <summary>
        /// Same as the terminal list, but the addresses come from POS_REC_TRN_DATA. Items.Clear
        /// works only while checkedListBox1 has no DataSource, as optterminal_CheckedChanged leaves
        /// it.
        /// </summary>
        private void optcoll_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Items.Clear();
            DataSet dspaymentmst = global.GetDataset("Select Distinct IPADD from POS_REC_TRN_DATA where DT>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and DT<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");

            foreach (DataRow dr in dspaymentmst.Tables[0].Rows)
            {
                checkedListBox1.Items.Add(dr[0].ToString());
            }
        }

        /// <summary>
        /// Like optcoll_CheckedChanged, but read from POS_BILL_TRN_DATA, the same source as
        /// optterminal_CheckedChanged.
        /// </summary>
        private void optsale_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBox1.Items.Clear();
            DataSet dspaymentmst = global.GetDataset("Select Distinct IPADD from POS_BILL_TRN_DATA where DT>='" + Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd") + "' and DT<='" + Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");

            foreach (DataRow dr in dspaymentmst.Tables[0].Rows)
            {
                checkedListBox1.Items.Add(dr[0].ToString());
            }
        }

        /// <summary>
        /// Disposes the form's component container only when called from Dispose, not from a
        /// finalizer, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
