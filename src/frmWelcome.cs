/*
 * Acts as a borderless splash window that runs one of two database jobs on the shared connection
 * Main.globalclass.conn while it is on screen. The public field operation picks the job, and it
 * must be set before the form is shown. With "NEXTDATE", NextDate closes the business day inside a
 * single transaction: it settles or expires card balances, archives and empties the daily
 * transaction tables, and advances SYS_DATE and Main.objmain.SYSDATE by one day. With any other
 * value, UpdateNullConfiguratorPOS runs without a transaction: it makes sure POS_Config has a row,
 * fills its null settings with defaults and seeds the unit and currency tables when they are
 * empty. Both jobs run SQL commands on Main.globalclass.conn, so that connection must already be
 * open when the form loads.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace Restaurant
{
    public partial class frmWelcome : Form
    {
        /// <summary>
        /// Load reads this once and compares it only with "NEXTDATE". Any other value, including
        /// this default, takes the configuration path. Changing it after the form has loaded has no
        /// effect.
        /// </summary>
        public string operation = "REST";

        public frmWelcome()
        {
            // Wires the Load and Deactivate handlers. Neither job runs if this is left out.
            InitializeComponent();
        }


        /// <summary>
        /// operation "NEXTDATE" (frmchangedate, shown with ShowDialog) runs the day end once the
        /// splash is on screen, then closes it; otherwise the splash brings a new database's
        /// configuration to its defaults.
        /// </summary>
        private void frmWelcome_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues the work to run after Load returns and the form has been shown.
            // Refresh paints the splash first, because NextDate then blocks the UI thread until it
            // finishes. Close runs even when NextDate failed, because NextDate catches its own
            // exceptions.
            if (operation == "NEXTDATE")
                BeginInvoke((Action)(() => { Refresh(); NextDate(); Close(); }));
            else
                UpdateNullConfiguratorPOS();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the business day in four stages, all in one transaction. First, every card whose
        /// type has TYPE='S' is paid out. Second, cards of TYPE='P' types older than their type's
        /// Period are paid out. Third, the five daily tables are copied to their _HIS tables and
        /// truncated. Fourth, SYS_DATE moves forward one day. Each card that is paid out gets a
        /// 'DCC' row in POS_card_TRN carrying its Balance, is copied to POS_card_MASTER_HIS, is
        /// deleted, and uses up one card_pay_refNo. Any exception rolls all of this back, and the
        /// in-memory SYSDATE stays where it was.
        /// </summary>
        private void NextDate()
        {
            // This one command object is reused for every statement, so each step resets
            // CommandText, Parameters, Connection and Transaction as it needs them.
            SqlCommand cmd = new SqlCommand();

            // While this transaction is open, ADO.NET requires every command and adapter on the
            // connection to have Transaction set to it, or execution throws. That is why each step
            // below assigns SqlTran.
            SqlTransaction SqlTran = Main.globalclass.conn.BeginTransaction("DayEndTransaction");

            try
            {

                // Selects the cards whose type code is listed with TYPE='S'. These are settled at
                // every day end, whatever their age.
                SqlDataAdapter Adp = new SqlDataAdapter("Select * from POS_CARD_MASTER WHERE TYPE IN (SELECT CODE FROM POS_CARD_TYPE_MST WHERE TYPE='S') ", Main.globalclass.conn);
                // The adapter's select must join the open transaction before Fill runs.
                Adp.SelectCommand.Transaction = SqlTran;
                DataSet ds = new DataSet();

                Adp.Fill(ds);

                // The reference number is read fresh from POS_config for each card, because the
                // update at the end of the previous pass is visible inside the same transaction.
                // For example, if the stored value is X, the first card gets X, the config becomes
                // GenNextNumber(X), and the second card gets that value.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Stays empty when POS_config has no row.
                    string sRef_No = "";
                    cmd.Parameters.Clear();
                    cmd.CommandText = "select card_pay_refNo from POS_config";
                    cmd.Connection = Main.globalclass.conn;
                    cmd.Transaction = SqlTran;
                    SqlDataReader dr1 = cmd.ExecuteReader();
                    if (dr1.Read())
                    {
                        sRef_No = dr1[0].ToString();
                    }
                    // The reader must be disposed before the next statement runs on this
                    // connection, because a connection allows only one open reader at a time
                    // unless multiple active result sets are enabled.
                    dr1.Dispose();
                    cmd.Dispose();

                    // DT is the business date Main.objmain.SYSDATE, written into the SQL as a
                    // yyyy/MM/dd literal, while time is the wall-clock time. The row records the
                    // card's whole Balance as Pay with rec 0, settled as 'CASH'.
                    cmd.CommandText = "Insert into POS_card_TRN(Propertyid,Ref_No,DT,Head,rec,Pay,Flag,Guest,C_No,Session,SETT_CODE,remark,ipadd,trn_refno,time,uid) " +
                     " values(@propertyid,@refno,'" + Main.objmain.SYSDATE.ToString("yyyy/MM/dd") + "','DCC',0,"
                     + "@pay,'N',@guest,@cno,@session,'CASH','Date Change Collection',@ipadd,'',"
                     + "'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "',@uid)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@propertyid", Main.objmain.propertyID.ToString());
                    cmd.Parameters.AddWithValue("@refno", sRef_No);
                    // Balance, like the other values here, is passed as text, so SQL Server
                    // converts it to the column's type.
                    cmd.Parameters.AddWithValue("@pay", dr["Balance"].ToString());
                    cmd.Parameters.AddWithValue("@guest", dr["Guest"].ToString());
                    cmd.Parameters.AddWithValue("@cno", dr["Card_No"].ToString());
                    cmd.Parameters.AddWithValue("@session", dr["Session"].ToString());
                    cmd.Parameters.AddWithValue("@ipadd", Convert.ToString(Main.objmain.IPADD) ?? "");
                    cmd.Parameters.AddWithValue("@uid", Convert.ToString(Main.globalclass.UID) ?? "");
                    cmd.Connection = Main.globalclass.conn;
                    cmd.Transaction = SqlTran;
                    cmd.ExecuteNonQuery();

                    // The copy to history must run before the delete, because it selects the card
                    // from POS_CARD_MASTER. Run after the delete, it would archive nothing. The
                    // SELECT * only works if POS_card_MASTER_HIS has the same columns in the same
                    // order.
                    cmd.CommandText = "Insert into POS_card_MASTER_HIS select * from POS_CARD_MASTER where card_no=@cno and session=@session";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@cno", dr["Card_No"].ToString());
                    cmd.Parameters.AddWithValue("@session", dr["Session"].ToString());
                    cmd.Connection = Main.globalclass.conn;
                    cmd.Transaction = SqlTran;
                    cmd.ExecuteNonQuery();

                    // Reuses the @cno and @session parameters added for the history copy, which is
                    // why Parameters is not cleared here.
                    cmd.CommandText = "Delete from POS_card_MASTER where card_no=@cno and session=@session";
                    cmd.Connection = Main.globalclass.conn;
                    cmd.Transaction = SqlTran;
                    cmd.ExecuteNonQuery();

                    // There is no WHERE clause, so every POS_config row gets the next number.
                    cmd.CommandText = "Update POS_config set card_pay_refNo=@refno";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@refno", Convert.ToString(Main.globalclass.GenNextNumber(sRef_No)) ?? "");
                    cmd.Connection = Main.globalclass.conn;
                    cmd.Transaction = SqlTran;
                    cmd.ExecuteNonQuery();
                }

                // Card types with TYPE='P' are expired by age, using each type's own Code, Period
                // and Type_Option.
                SqlDataAdapter Adp1 = new SqlDataAdapter("Select * from POS_CARD_TYPE_MST where Type='P'", Main.globalclass.conn);
                DataSet ds1 = new DataSet();
                Adp1.SelectCommand.Transaction = SqlTran;
                Adp1.Fill(ds1);

                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    // With Type_Option "U", age is counted in days since Last_Use. With anything
                    // else, it is counted in days since DT. For example, with Period 30, a card
                    // last used 31 days before SYSDATE gives datediff 31 > 30 and is paid out,
                    // while one used exactly 30 days earlier stays.
                    if (dr["Type_Option"].ToString() == "U")
                    {
                        // datediff(d, ...) counts day boundaries up to the business date. A card
                        // with a null Last_Use makes the comparison null, so it is never selected.
                        Adp = new SqlDataAdapter("Select * from POS_CARD_MASTER  WHERE Type=@code and datediff(d,Last_Use,'" + Main.objmain.SYSDATE.ToString("yyyy/MM/dd") + "')>@period ", Main.globalclass.conn);
                        Adp.SelectCommand.Parameters.AddWithValue("@code", dr["Code"].ToString());
                        // Period is passed as text and compared with the integer datediff result,
                        // so SQL Server converts it.
                        Adp.SelectCommand.Parameters.AddWithValue("@period", dr["Period"].ToString());
                        Adp.SelectCommand.Transaction = SqlTran;
                        DataSet ds2 = new DataSet();
                        Adp.Fill(ds2);

                        // Each expired card goes through the same four statements as a settled
                        // card: read the reference, insert the DCC row, copy to history, then
                        // delete and advance the reference.
                        foreach (DataRow dr2 in ds2.Tables[0].Rows)
                        {
                            string sRef_No = "";
                            cmd.Parameters.Clear();
                            cmd.CommandText = "select card_pay_refNo from POS_config";
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            if (dr1.Read())
                            {
                                sRef_No = dr1[0].ToString();
                            }
                            dr1.Dispose();
                            cmd.Dispose();

                            cmd.CommandText = "Insert into POS_card_TRN(Propertyid,Ref_No,DT,Head,rec,Pay,Flag,Guest,C_No,Session,SETT_CODE,remark,ipadd,trn_refno,time,uid) " +
                            " values(@propertyid,@refno,'" + Main.objmain.SYSDATE.ToString("yyyy/MM/dd") + "','DCC',0,"
                            + "@pay,'N',@guest,@cno,@session,'CASH','Date Change Collection',@ipadd,'',"
                            + "'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "',@uid)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@propertyid", Main.objmain.propertyID.ToString());
                            cmd.Parameters.AddWithValue("@refno", sRef_No);
                            cmd.Parameters.AddWithValue("@pay", dr2["Balance"].ToString());
                            cmd.Parameters.AddWithValue("@guest", dr2["Guest"].ToString());
                            cmd.Parameters.AddWithValue("@cno", dr2["Card_No"].ToString());
                            cmd.Parameters.AddWithValue("@session", dr2["Session"].ToString());
                            cmd.Parameters.AddWithValue("@ipadd", Convert.ToString(Main.objmain.IPADD) ?? "");
                            cmd.Parameters.AddWithValue("@uid", Convert.ToString(Main.globalclass.UID) ?? "");
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Insert into POS_card_MASTER_HIS select * from POS_CARD_MASTER where card_no=@cno and session=@session";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@cno", dr2["Card_No"].ToString());
                            cmd.Parameters.AddWithValue("@session", dr2["Session"].ToString());
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from POS_card_MASTER where card_no=@cno and session=@session";
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "Update POS_config set card_pay_refNo=@refno";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@refno", Convert.ToString(Main.globalclass.GenNextNumber(sRef_No)) ?? "");
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();
                        }


                    }
                    else
                    {

                        // Same as the Last_Use branch, but age is counted from the card's DT
                        // column.
                        Adp = new SqlDataAdapter("Select * from POS_CARD_MASTER  WHERE Type=@code and datediff(d,DT,'" + Main.objmain.SYSDATE.ToString("yyyy/MM/dd") + "')>@period ", Main.globalclass.conn);
                        Adp.SelectCommand.Parameters.AddWithValue("@code", dr["Code"].ToString());
                        Adp.SelectCommand.Parameters.AddWithValue("@period", dr["Period"].ToString());
                        Adp.SelectCommand.Transaction = SqlTran;
                        DataSet ds2 = new DataSet();
                        Adp.Fill(ds2);

                        foreach (DataRow dr2 in ds2.Tables[0].Rows)
                        {
                            string sRef_No = "";
                            cmd.Parameters.Clear();
                            cmd.CommandText = "select card_pay_refNo from POS_config";
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            if (dr1.Read())
                            {
                                sRef_No = dr1[0].ToString();
                            }
                            dr1.Dispose();
                            cmd.Dispose();

                            cmd.CommandText = "Insert into POS_card_TRN(Propertyid,Ref_No,DT,Head,rec,Pay,Flag,Guest,C_No,Session,SETT_CODE,remark,ipadd,trn_refno,time,uid) " +
                                " values(@propertyid,@refno,'" + Main.objmain.SYSDATE.ToString("yyyy/MM/dd") + "','DCC',0,"
                                + "@pay,'N',@guest,@cno,@session,'CASH','Date Change Collection',@ipadd,'',"
                                + "'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "',@uid)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@propertyid", Main.objmain.propertyID.ToString());
                            cmd.Parameters.AddWithValue("@refno", sRef_No);
                            cmd.Parameters.AddWithValue("@pay", dr2["Balance"].ToString());
                            cmd.Parameters.AddWithValue("@guest", dr2["Guest"].ToString());
                            cmd.Parameters.AddWithValue("@cno", dr2["Card_No"].ToString());
                            cmd.Parameters.AddWithValue("@session", dr2["Session"].ToString());
                            cmd.Parameters.AddWithValue("@ipadd", Convert.ToString(Main.objmain.IPADD) ?? "");
                            cmd.Parameters.AddWithValue("@uid", Convert.ToString(Main.globalclass.UID) ?? "");
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Insert into POS_card_MASTER_HIS select * from POS_CARD_MASTER where card_no=@cno and session=@session";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@cno", dr2["Card_No"].ToString());
                            cmd.Parameters.AddWithValue("@session", dr2["Session"].ToString());
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from POS_card_MASTER where card_no=@cno and session=@session";
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Update POS_config set card_pay_refNo=@refno";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@refno", Convert.ToString(Main.globalclass.GenNextNumber(sRef_No)) ?? "");
                            cmd.Connection = Main.globalclass.conn;
                            cmd.Transaction = SqlTran;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // Clears the @cno and @session parameters left over from the card loops. The
                // archive and truncate statements take no parameters.
                cmd.Parameters.Clear();
                // Archives the five daily tables in full. Each INSERT ... SELECT * depends on the
                // matching _HIS table having identical columns in the same order.
                cmd.CommandText = "Insert into POS_ITEM_TRN_HIS select * from POS_ITEM_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_ORDER_TRN_HIS select * from POS_ORDER_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_BILL_TRN_HIS select * from POS_BILL_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_TAX_TRN_HIS select * from POS_TAX_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_REC_TRN_HIS select * from POS_REC_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                // Truncation comes only after all five copies. On SQL Server, TRUNCATE inside the
                // transaction is undone by a rollback, so a later failure restores these rows.
                cmd.CommandText = "truncate Table POS_ITEM_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "truncate Table POS_ORDER_TRN";
                cmd.Transaction = SqlTran;
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "truncate Table POS_BILL_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "truncate Table POS_TAX_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "truncate Table POS_REC_TRN";
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                // The business date moves to the next day with the rest of the day end.
                cmd.CommandText = "Update POS_config set SYS_DATE=@dt";
                // @dt is the only parameter at this point, since Parameters was cleared before the
                // archive. For example, if SYSDATE is day D, the stored value becomes D+1 in
                // yyyy/MM/dd form.
                cmd.Parameters.AddWithValue("@dt", Main.objmain.SYSDATE.AddDays(1).ToString("yyyy/MM/dd"));
                cmd.Connection = Main.globalclass.conn;
                cmd.Transaction = SqlTran;
                cmd.ExecuteNonQuery();

                // The in-memory date is advanced only after a successful commit. A failure
                // therefore leaves the database and Main.objmain.SYSDATE on the same old date.
                SqlTran.Commit();
                Main.objmain.SYSDATE = Main.objmain.SYSDATE.AddDays(1);
            }
            catch (Exception ex)
            {
                // The error is shown first, then every statement since BeginTransaction is undone.
                MessageBox.Show(ex.Message.ToString());
                SqlTran.Rollback();
            }
        }

        /// <summary>
        /// Brings POS_Config and the lookup tables to a usable state, with each statement
        /// committing on its own. Most updates touch only null columns, so running this again
        /// leaves existing settings alone. Property_ID is the exception: it is overwritten on every
        /// run. The unit and currency rows are seeded only when POS_UOM_MST is empty.
        /// </summary>
        private void UpdateNullConfiguratorPOS()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select * from POS_Config";
            cmd.Connection = Main.globalclass.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            // When POS_Config has no row, a row holding only DAY_REFNO is inserted. The updates
            // below then fill in the rest of its columns.
            if (!dr.Read())
            {
                // The reader is disposed before the insert, because the connection cannot run
                // another command while it is open.
                dr.Dispose();
                cmd.Dispose();
                cmd.CommandText = "Insert into POS_Config(DAY_REFNO) values('D000001')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();
            }
            dr.Dispose();
            cmd.Dispose();

            // All four tax labels are set only when TAX1 is null. A row with TAX1 already set
            // keeps whatever TAX2 to Tax4 hold.
            cmd.CommandText = "update POS_Config set TAX1='CGST',TAX2='SGST',TAX3='VAT',Tax4='SC' where TAX1 is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            // There is no WHERE clause, so every row is stamped with the current
            // Main.objmain.propertyID at each run.
            cmd.CommandText = "update POS_Config set Property_ID=@propertyid";
            cmd.Parameters.AddWithValue("@propertyid", Main.objmain.propertyID.ToString());
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();
            // Cleared so the @propertyid parameter is not sent with the parameterless statements
            // that follow.
            cmd.Parameters.Clear();

            cmd.CommandText = "update POS_Config set Item_Discount=0 where Item_Discount is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Bill_Print=0 where Bill_Print is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set DAY_REFNO='D000001' where DAY_REFNO is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set REC_REFNO='R000001' where REC_REFNO is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set stw_man=0 where stw_man is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set CVR_man=0 where CVR_man is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_SHIFT=0 where ACT_SHIFT is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Date_Change=0 where Date_Change is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set GRD_BACKCOLOR=0 where GRD_BACKCOLOR is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Auto_DateChange=0 where Auto_DateChange is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Loyality_Active=0 where Loyality_Active is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_SMSBillingGuest=0 where ACT_SMSBillingGuest is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_SMSBillingManagement=0 where ACT_SMSBillingManagement is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_SMSReportManagement=0 where ACT_SMSReportManagement is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            // Unlike most of the flags here, Round_DBL defaults to 1.
            cmd.CommandText = "update POS_Config set Round_DBL=1 where Round_DBL is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Round_BY='B' where Round_BY is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_SMS=0 where ACT_SMS is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Update_Bill=0 where Update_Bill is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Act_Shift=0 where Act_Shift is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Act_Email=0 where Act_Email is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_EmailGuest=0 where ACT_EmailGuest is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_EmailManagement=0 where ACT_EmailManagement is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set ACT_EmailDayEnd=0 where ACT_EmailDayEnd is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Bill_Settlement=0 where Bill_Settlement is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set CODE_PU=0 where CODE_PU is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set POSTPHY_CON=0 where POSTPHY_CON is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Receipt_Rate='C' where Receipt_Rate is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Report_Date=0 where Report_Date is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Series_on='P' where Series_on is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Card_Rec_RefNo='R00001' where Card_Rec_RefNo is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            // Seeds card_pay_refNo, the counter that NextDate reads and advances for every card it
            // pays out.
            cmd.CommandText = "update POS_Config set Card_Pay_RefNo='P00001' where Card_Pay_RefNo is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Card_New_Format='1' where Card_New_Format is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Card_Rec_Format='1' where Card_Rec_Format is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Card_Ref_Format='1' where Card_Ref_Format is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            cmd.CommandText = "update POS_Config set Apply_LastPurchase='0' where Apply_LastPurchase is null";
            cmd.Connection = Main.globalclass.conn;
            cmd.ExecuteNonQuery();

            // Only an empty POS_UOM_MST triggers seeding. If it holds any row, none of the inserts
            // below run, including the currency conversion rows.
            cmd.CommandText = "Select * from POS_UOM_MST";
            cmd.Connection = Main.globalclass.conn;
            dr = cmd.ExecuteReader();
            // The reader is disposed on both branches before any further command uses the
            // connection.
            if (dr.Read())
            {
                dr.Dispose();
                cmd.Dispose();
            }
            else
            {
                dr.Dispose();
                cmd.Dispose();
                // UPD_DATE takes the wall-clock date from DateTime.Now, not the business date
                // SYSDATE.
                cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('KG','A','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('GM','A','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('LTR','A','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('ML','A','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('PCS','A','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('PKT','A','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                // The four conversion rows come in reverse pairs. Code 1 to 2 uses From_R 1 and
                // To_R 1000, code 2 to 1 uses 1000 and 1, and codes 3 and 4 are set up the same
                // way.
                cmd.CommandText = "Insert into POS_CUR_CONVERSION(FROM_CUR,TO_CUR,From_R,To_R,Flag,UPD_DATE) values(1,2,1,1000,'U','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_CUR_CONVERSION(FROM_CUR,TO_CUR,From_R,To_R,Flag,UPD_DATE) values(2,1,1000,1,'U','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_CUR_CONVERSION(FROM_CUR,TO_CUR,From_R,To_R,Flag,UPD_DATE) values(3,4,1,1000,'U','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Insert into POS_CUR_CONVERSION(FROM_CUR,TO_CUR,From_R,To_R,Flag,UPD_DATE) values(4,3,1000,1,'U','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "')";
                cmd.Connection = Main.globalclass.conn;
                cmd.ExecuteNonQuery();

                // When Main.objmain.OperationType is "P", three more units are added. These
                // inserts omit UPD_DATE.
                if (Main.objmain.OperationType == "P")
                {
                    cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status) values('STRP','A')";
                    cmd.Connection = Main.globalclass.conn;
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status) values('TAB','A')";
                    cmd.Connection = Main.globalclass.conn;
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status) values('INJ','A')";
                    cmd.Connection = Main.globalclass.conn;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private void frmWelcome_Deactivate(object sender, EventArgs e)
        {
            // Hides rather than closes when another window takes focus, so the form object stays
            // alive. In NEXTDATE mode, the queued Close still runs.
            this.Hide();
        }

    }
}
