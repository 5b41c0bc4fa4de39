/*
 * Moves a chosen range of one outlet's bills from one business date to another. On load the form
 * sets both date pickers to the system date, colours the buttons and binds the outlet list.
 * Choosing an outlet or a from-date refills both bill-number lists: from the live bill table when
 * the from-date is the system date, and from the history table otherwise. On OK the input is
 * validated, and then one transaction on the shared global connection runs. If the target is the
 * system date, the bills are copied from the history tables into the live tables and deleted from
 * history. If the target is an earlier date, only their date in the history tables is changed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Restaurant
{
    public partial class frmChangeBillDate : Form
    {
        public frmChangeBillDate()
        {
            InitializeComponent();
        }

        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Paints the whole client area with a gradient from the shared back colour to the shared
        /// fore colour at 90 degrees. Any exception is swallowed, so a failing colour lookup leaves
        /// the default background and never shows a message during painting.
        /// </summary>
        private void frmChangeBillDate_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush objBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90f))
                {
                    e.Graphics.FillRectangle(objBrush, this.ClientRectangle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one gradient bitmap sized from cmdClose and gives it, with the shared button text
        /// colour, to every button that sits directly on the form. It then gives cmdClose its own
        /// red bitmap with white text. The red bitmap must be set after the loop, or the loop would
        /// overwrite it.
        /// </summary>
        private void ColorButton()
        {
            //--------- Button Color
            Bitmap backgroundImage;
            backgroundImage = new Bitmap(cmdClose.Width, cmdClose.Height);
            using (Graphics g = Graphics.FromImage(backgroundImage))
            {
                Rectangle rect = new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }

            // All buttons share the same bitmap instance. It fits cmdok because both buttons are
            // 103 by 43 in the designer; a button of another size would get a stretched or tiled
            // image.
            foreach (Button control in Controls.OfType<Button>())
            {
                control.BackgroundImage = backgroundImage;
                control.ForeColor = global.objmain.Get_btnForecolor();
            }
            Bitmap bmp;
            bmp = new Bitmap(cmdClose.Width, cmdClose.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            cmdClose.BackgroundImage = bmp;
            cmdClose.ForeColor = Color.White;
        }

        private void bindPOS()
        {
            SqlDataAdapter da = new SqlDataAdapter("Select ID,POS_DESC from POS_POS_MST", global.conn);
            DataSet ds = new DataSet();
            da.Fill(ds);
            cboPOS.DisplayMember = "POS_DESC";
            cboPOS.ValueMember = "ID";
            cboPOS.DataSource = ds.Tables[0];
            // Clearing the selection leaves no outlet chosen. The empty-text checks then keep the bill
            // lists empty until the user picks one.
            cboPOS.SelectedIndex = -1;
        }

        /// <summary>
        /// The date pickers are set before bindPOS runs. The ValueChanged event from dtpfrom
        /// therefore finds cboPOS still empty and runs no bill query. An exception in any step
        /// shows its message, and the steps after it are skipped.
        /// </summary>
        private void frmChangeBillDate_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                dtpfrom.Value = global.objmain.Get_SYSDATE();
                dtptoDate.Value = global.objmain.Get_SYSDATE();
                ColorButton();
                bindPOS();
               

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }


        }

        /// <summary>
        /// Chooses the source table by comparing the from-date with the system date as yyyy/MM/dd
        /// text, so the time of day is ignored. Bills dated on the system date are read from
        /// POS_BILL_TRN; bills of any other date are read from POS_BILL_TRN_HIS. The selection is
        /// then cleared, so the user has to pick a bill explicitly.
        /// </summary>
        private void fillbillNoComboFrom()
        {
            if (dtpfrom.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
            {
                SqlDataAdapter da1 = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN where POSID=@POSID and DT=@DT", global.conn);
                // SelectedValue is dereferenced without a check. Callers only reach this after
                // confirming that cboPOS has non-empty text.
                da1.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                da1.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds1 = new DataSet();
                da1.Fill(ds1);
                // Here DataSource is assigned before DisplayMember and ValueMember, the reverse of
                // bindPOS. Once both members are set, the list shows and returns Bill_No.
                cboFromBillNo.DataSource = ds1.Tables[0];
                cboFromBillNo.DisplayMember = "Bill_No";
                cboFromBillNo.ValueMember = "Bill_No";
                cboFromBillNo.SelectedIndex = -1;

            }
            else
            {

                SqlDataAdapter da1 = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN_HIS where POSID=@POSID and DT=@DT", global.conn);
                da1.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                da1.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds1 = new DataSet();
                da1.Fill(ds1);
                cboFromBillNo.DataSource = ds1.Tables[0];
                cboFromBillNo.DisplayMember = "Bill_No";
                cboFromBillNo.ValueMember = "Bill_No";
                cboFromBillNo.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Uses the same branch and the same queries as the From list, and is also keyed on
        /// dtpfrom. Both lists therefore offer the bills of the original date, and the end of the
        /// range is a bill on that date, not on the target date.
        /// </summary>
        private void fillbillNoComboTO()
        {
            if (dtpfrom.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
            {
                SqlDataAdapter da1 = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN where POSID=@POSID and DT=@DT", global.conn);
                da1.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                da1.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds1 = new DataSet();
                da1.Fill(ds1);
                cboToBillNo.DataSource = ds1.Tables[0];
                cboToBillNo.DisplayMember = "Bill_No";
                cboToBillNo.ValueMember = "Bill_No";
                cboToBillNo.SelectedIndex = -1;
            }
            else
            {
                SqlDataAdapter da1 = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN_HIS where POSID=@POSID and DT=@DT", global.conn);
                da1.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                da1.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds1 = new DataSet();
                da1.Fill(ds1);
                cboToBillNo.DataSource = ds1.Tables[0];
                cboToBillNo.DisplayMember = "Bill_No";
                cboToBillNo.ValueMember = "Bill_No";
                cboToBillNo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Refills both bill lists whenever an outlet is chosen. The empty-text check skips the
        /// cleared state that bindPOS leaves behind.
        /// </summary>
        private void cboPOS_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cboPOS.Text != "")
            {
                fillbillNoComboFrom();
                fillbillNoComboTO();
            }
        }

        /// <summary>
        /// Only the from-date triggers a refill, because dtptoDate has no handler and the lists
        /// never depend on it. The order of the two calls does not matter, since neither method
        /// reads the other list.
        /// </summary>
        private void dtpfrom_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (cboPOS.Text != "")
            {
                fillbillNoComboTO();
                fillbillNoComboFrom();
            }
        }

        /// <summary>
        /// Runs the checks in order and returns at the first failure, so the user sees only one
        /// message per click. The transaction starts only when every check has passed.
        /// </summary>
        private void cmdok_Click(System.Object sender, System.EventArgs e)
        {
            // Each date is formatted to yyyy/MM/dd and parsed back, which drops the time of day.
            // Bills still on the system date sit in the live tables and cannot be moved from this
            // form.
            if (Convert.ToDateTime(dtpfrom.Value.ToString("yyyy/MM/dd")) == Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd")))
            {
                MessageBox.Show("Current Date Bill Can't be Changed", "After Date Change");
                return;
            }
            else if (cboPOS.Text == "")
            {
                MessageBox.Show("POS Can't be Blank", "POS");
                cboPOS.Focus();
                return;
            }
            else if (cboFromBillNo.Text == "")
            {
                MessageBox.Show("From Bill No. Can't be Blank", "Bill No.");
                cboFromBillNo.Focus();
                return;
            }
            else if (cboToBillNo.Text == "")
            {
                MessageBox.Show("To Bill No. Can't be Blank", "Bill No.");
                cboToBillNo.Focus();
                return;
            }
            else if (dtpfrom.Value == dtptoDate.Value)
            {
                // This check compares the full DateTime values, including time of day, unlike the
                // other date checks in this method, which compare calendar days only.
                MessageBox.Show("From Date and To Date Same", "Same Date");
                return;
            }
            else if(Convert.ToDateTime(dtptoDate.Value.ToString("yyyy/MM/dd")) > Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd")))
            {
                // Rejects a target date later than the system date. Together with the first check,
                // every path past this point moves bills from a date other than the system date to
                // a date no later than it.
                MessageBox.Show("Future Date Not Allowed", "Future Date");
                return;

            }
            else
            {
                // The transaction is begun on the shared global.conn, which has to be open
                // already. Every command below sets its Transaction property, because SqlClient
                // refuses to run a command on a connection with a pending local transaction unless
                // the command is enlisted in it.
                SqlTransaction transaction = global.conn.BeginTransaction();
                try
                {

                    // Target is the system date. For each of the item, order, bill, receipt and
                    // tax tables, the rows are copied from the history table into the live table
                    // with DT rewritten to @SysDT, and then deleted from history.
                    if (Convert.ToDateTime(dtptoDate.Value.ToString("yyyy/MM/dd")) == Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd")))
                    {
                        SqlCommand cmd1 = new SqlCommand();
                        cmd1.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                        cmd1.Parameters.AddWithValue("@FromDT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                        cmd1.Parameters.AddWithValue("@FromBill", cboFromBillNo.Text);
                        cmd1.Parameters.AddWithValue("@ToBill", cboToBillNo.Text);
                        cmd1.Parameters.AddWithValue("@SysDT", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
                        // Item rows have no bill number, so they are found through the order
                        // numbers of the bill range in POS_ORDER_TRN_HIS. This statement and the
                        // next must therefore run before the order rows are deleted from history,
                        // or the subquery would match nothing.
                        cmd1.CommandText = "Insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_FLAG,ITEM_DISCTYP,TAXID,ITEM_REMARK,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,Order_Rate,TAX_TYPE,ITEM_TYP,MAIN_ITEM,GRPID,STS,COMP_TYPE) select Property_ID,POSID,@SysDT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_FLAG,ITEM_DISCTYP,TAXID,ITEM_REMARK,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,Order_Rate,TAX_TYPE,ITEM_TYP,MAIN_ITEM,GRPID,STS,COMP_TYPE from POS_ITEM_TRN_HIS  where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN_HIS where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill)";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "delete from POS_ITEM_TRN_HIS  where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN_HIS where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill) ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        // Each copy runs before the delete on the same history table, so a row is
                        // removed only after it has been inserted into the live table. The bill
                        // range is inclusive at both ends.
                        cmd1.CommandText = "insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Comp_Guest,C_No,Remark,Time,UID,AUID,Bill_No,Total,DV_Time)select PROPERTY_ID,POSID,@SysDT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Comp_Guest,C_No,Remark,Time,UID,AUID,Bill_No,Total,DV_Time from POS_ORDER_TRN_HIS where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "delete from POS_ORDER_TRN_HIS  where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        // Bills are copied after the items and orders. Receipts and taxes follow,
                        // each again as a copy followed by a delete on the same filter.
                        cmd1.CommandText = "insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,Remark,Reason,UID,AUID,Time,GUEST,CARDNO,DISC,GFlag,BILL_TYP,SR_BILL,SUB_TOTAL,DV_Time,Tbl,Stw,Room,Pax,Tender)select PROPERTY_ID,POSID,@SysDT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,Remark,Reason,UID,AUID,Time,GUEST,CARDNO,DISC,GFlag,BILL_TYP,SR_BILL,SUB_TOTAL,DV_Time,Tbl,Stw,Room,Pax,Tender from  POS_BILL_TRN_HIS where  POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Delete from  POS_BILL_TRN_HIS  where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Insert into POS_REC_TRN(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,CUR,CUR_VAL,SETT_TYP,GCODE,GFLAG,CC_No,BANKNAME,REL_DATE,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM) select PROPERTY_ID,POSID,@SysDT,BILL_NO,SETTID,Amount,CUR,CUR_VAL,SETT_TYP,GCODE,GFLAG,CC_No,BANKNAME,REL_DATE,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM from POS_REC_TRN_HIS where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Delete from POS_REC_TRN_HIS  where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "insert into POS_TAX_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT) select PROPERTY_ID,POSID,@SysDT,BILL_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT from  POS_TAX_TRN_HIS where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Delete from POS_TAX_TRN_HIS  where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();

                        // Commits only after all ten statements have run. An exception in any of
                        // them goes to the catch block before this line is reached.
                        transaction.Commit();

                    }
                    else
                    {
                        // Target is an earlier date. The rows stay in the history tables and only
                        // their DT is changed to @ToDT, so no copying is needed.
                        SqlCommand cmd1 = new SqlCommand();
                        cmd1.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                        cmd1.Parameters.AddWithValue("@FromDT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                        cmd1.Parameters.AddWithValue("@FromBill", cboFromBillNo.Text);
                        cmd1.Parameters.AddWithValue("@ToBill", cboToBillNo.Text);
                        cmd1.Parameters.AddWithValue("@ToDT", dtptoDate.Value.ToString("yyyy/MM/dd"));
                        // Items must be updated first. Their subquery finds orders by DT=@FromDT,
                        // and once the next statement moves the orders to @ToDT that subquery
                        // would no longer match them.
                        cmd1.CommandText = "Update POS_ITEM_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN_HIS where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill) ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Update POS_ORDER_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Update POS_BILL_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Update POS_REC_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();
                        cmd1.CommandText = "Update POS_TAX_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                        cmd1.Transaction = transaction;
                        cmd1.Connection = global.conn;
                        cmd1.ExecuteNonQuery();

                        transaction.Commit();

                    }
                    // The log entry is written after the commit and records the from and to bill
                    // numbers of the range.
                    global.InsertTransactionLog("UPDATE", "BILL DATE CHANGE " + cboFromBillNo.Text, cboToBillNo.Text, "", "S", "T");
                    MessageBox.Show("Process Completed", "Success");

                }
                catch (Exception err)
                {
                    // On any failure everything is rolled back and the error is shown.
                    transaction.Rollback();
                    MessageBox.Show(err.Message, "Bill Date Not Changed");
                }

            }

        }
    }
}
