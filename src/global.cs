/*
 * Static helpers and shared session state for a restaurant point-of-sale and inventory program
 * built on Windows Forms and SQL Server. Almost all queries run on the one SqlConnection in conn,
 * which ConnectionOpen configures from objmain and opens; the reader-based lookups dispose their
 * reader before returning so the next command on that connection can run. Stock and price methods
 * add an opening balance from POS_INV_ITEM_QOH to summed movements from POS_INV_ITEM_TRN, grouped
 * by transaction-type codes. The WhatsApp senders serialize a template message with Json.NET, POST
 * it to the address configured in App.config and record the reply status in POS_WHATSAPPSMS_LOG;
 * SMSWHATSAPPEMAIL also writes to that table while sending a bill out by SMS, WhatsApp and email.
 * The Resize methods rescale control trees, walked by hand, from a designed size to the current
 * screen or parent size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Main;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Restaurant.Model;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.Drawing;
using System.IO;

namespace Restaurant
{
    /// <summary>
    /// Fields are public and static with no locking, so every form in the process shares one copy
    /// of each value, and any form may overwrite a value another form relies on.
    /// </summary>
    class global
    {
     public static mdipos MDIPOS;
        public static DataTable dtsettglobal, globaldttaxes;
        /// <summary>
        /// Created when the class is first touched, because static field initializers run before
        /// first use; if that form's constructor throws, the type initializer fails and every later
        /// use of global throws TypeInitializationException.
        /// </summary>
        public static frmposBilling posBiling = new frmposBilling();
        public static double settdisc = 0, discpercentage = 0;
        public static bool bolproceed = false;
        public static string g_strnmkeydv = "";
        public static int packingtaxid = 0;
        public static int deliverytaxid = 0;
        public static double packingcharge = 0;
        public static double deliverycharge = 0;
        /// <summary>
        /// Read by the three-argument getinvitemrate to choose the pricing rule: "C" or "F" reads
        /// item master cost, "L" the newest receipt rate, "A" a weighted average; any other value
        /// makes that method return 0. Defaults to "C".
        /// </summary>
        public static string IssuePrice = "C";
        public static bool bolordbill=false;
        public static bool bolsaleinventory = false;//bool for flag inventory or billing bill if Inventory it is true
        public static bool boldirectinv = false;
        public static bool bolfolink = false;
        public static string g_strcomptype = "";
        public static bool bolmsgyesno = false;
        public static string strRoomNo = "";
        public static double redeempoint = 0;
        public static string g_stritemcode = "";

        /// <summary>
        /// Supplies the connection string, business date, user id, IP address, screen size and
        /// colour settings that the helpers below read; created at type initialization along with
        /// the other initialized fields.
        /// </summary>
        public static Main.objmain objmain = new Main.objmain();
        /// <summary>
        /// Starts with no connection string; ConnectionOpen sets one and opens it. Readers opened
        /// on it are disposed before the next command, because a second command on a connection
        /// with an open reader fails unless the connection string enables multiple active result
        /// sets.
        /// </summary>
        public static SqlConnection conn = new SqlConnection();
        public static Main.globalclass glc = new Main.globalclass();
        public static string commandArg = "";
        /// <summary>
        /// Set only by LoadResataurantVariable, from the stw_man column of the first POS_Config
        /// row; it keeps false until that method has run.
        /// </summary>
        public static bool g_strstwmandatory = false;
        /// <summary>
        /// Set alongside the previous flag by LoadResataurantVariable, from cvr_man, and likewise
        /// false until then.
        /// </summary>
        public static bool g_strcovermandatory = false;
        public static bool ReportDateLock = false;
        public static string returnval = "";
        public static bool LocLock = false;

        public static bool frmBillingClosed = false;

        /// <summary>
        /// These six lists start empty and nothing in this class fills or reads them, so what they
        /// hold is decided by the code that fills them.
        /// </summary>
        public static ArrayList itemcodecombo = new ArrayList();
        public static ArrayList itemNamecombo = new ArrayList();
        public static ArrayList itemqtycombo = new ArrayList();
        public static ArrayList variantcode = new ArrayList();
        public static ArrayList variantname = new ArrayList();
        public static ArrayList variantrate = new ArrayList();
        public static bool acttablestartup = false;
        public static bool ActOPItemCode = false;
        public static string g_strCurrentUID = "";
        public static bool OrderFlag = false;
        public static bool StockOnline = false;
        public static bool bolTaxEdit = false;
        public static string SplitBillNo = "";
        public static bool BolDayendPopup=false;
        public static bool NumberKeypad=false;
        public static string GateEntryNo = "";
        public static string GateEntryDate = "";
        public static string ChallanNo = "";
        public static string ChallanDate = "";
        public static int OPType = 0;
        public static int PrepTime = 0;
        /// <summary>
        /// This Function is to find User Has Rights to Access Particular Module and OP
        /// </summary>
        /// <param name="Module">Module For Which you want to find Permission</param>
        /// <param name="OP">Operation For Which Permission you want to find</param>
        /// <param name="opflag">r-Refund,d-density,v-void</param>
        /// <returns>Userid</returns>
        public static string CheckUserPermission(string Module, string OP, string opflag)
        {
            // Shows the permission dialog modally and returns the user id it reports through
            // getuserid. The result stays the empty string if the dialog closes without raising
            // that event, so callers test for "" to know no id came back.
            string strUID = "";

            frmUserPermission objuserper = new frmUserPermission();
            objuserper.op = OP;
            objuserper.mod = Module;
            objuserper.opflag = opflag;
            // The handler captures the local strUID; each raise overwrites it, so if the dialog
            // raises the event several times the last id before closing is returned.
            objuserper.getuserid += (string uid) =>
            {
                strUID = uid;
            };
            // ShowDialog blocks until the dialog closes, which is why the next line already sees
            // any value the handler wrote.
            objuserper.ShowDialog();
            return strUID;
        }
        //Tax Table
        public static DataTable TaxTrn()
        {
            // Returns a new, empty table with this schema on each call, so each caller fills and
            // owns its copy; the double columns reject values that cannot convert, throwing
            // ArgumentException when a row field is assigned.
            DataTable taxTable = new DataTable("Tax");
            taxTable.Columns.Add("TaxCode", typeof(string));
            taxTable.Columns.Add("TaxName", typeof(string));
            taxTable.Columns.Add("Taxable", typeof(System.Double));
            taxTable.Columns.Add("Tax", typeof(System.Double));
            taxTable.Columns.Add("Tax_Per", typeof(System.Double));
            taxTable.Columns.Add("TaxType", typeof(string));
            return taxTable;
        }

        //Variant Table
        public static DataTable Variant()
        {
            // Variant schema: VARIANTID, ITEMID and SN are int, ITEM_RATE a double and ORDER_NO
            // text; a fresh table per call like the other schema builders here.
            DataTable Variant = new DataTable("Variant");
            Variant.Columns.Add("VARIANTID", typeof(int));
            Variant.Columns.Add("ITEMID", typeof(int));
            Variant.Columns.Add("SN", typeof(int));
            Variant.Columns.Add("ITEM_RATE", typeof(System.Double));
            Variant.Columns.Add("ORDER_NO", typeof(string));
            return Variant;
        }


        //Settlement Table
        public static DataTable Settlement()
        {
            // Settlement schema: Tender and BillAmt are doubles and SETT_CODE an int, the rest
            // text. Code filling or reading rows must use these exact names, as a DataRow lookup
            // by an unknown column name throws ArgumentException.
            DataTable Sett = new DataTable("Settlement");
            Sett.Columns.Add("Bill_No", typeof(string));
            Sett.Columns.Add("Tender", typeof(System.Double));
            Sett.Columns.Add("SETT_CODE", typeof(int));
            Sett.Columns.Add("CARD_NO", typeof(string));
            Sett.Columns.Add("REMARK", typeof(string));
            Sett.Columns.Add("TYPE", typeof(string));
            Sett.Columns.Add("BillAmt", typeof(double));
            Sett.Columns.Add("GuestID", typeof(string));
            Sett.Columns.Add("ROOM", typeof(string));

            return Sett;
        }

        //Item Table
        public static DataTable Item()
        {
            // Item schema of eighteen columns; ITEMID is text here but an int in Variant, which
            // matters when rows of the two tables are matched against each other.
            DataTable Item = new DataTable("Item");
            Item.Columns.Add("ITEMID", typeof(string));
            Item.Columns.Add("ITEM_QTY", typeof(System.Double));
            Item.Columns.Add("ITEM_RATE", typeof(System.Double));
            Item.Columns.Add("DISC", typeof(System.Double));
            Item.Columns.Add("TAXID", typeof(int));
            Item.Columns.Add("Remark", typeof(string));
            Item.Columns.Add("ACT_RATE", typeof(System.Double));
            Item.Columns.Add("ORD_NO", typeof(string));
            Item.Columns.Add("SN", typeof(int));
            Item.Columns.Add("DISCID", typeof(string));
            Item.Columns.Add("BILL_NO", typeof(string));
            Item.Columns.Add("Grp", typeof(int));
            Item.Columns.Add("ITEM_TYP", typeof(string));
            Item.Columns.Add("Extra1", typeof(string));
            Item.Columns.Add("Extra2", typeof(string));
            Item.Columns.Add("Extra3", typeof(string));
            Item.Columns.Add("COMP_TYPE", typeof(string));
            Item.Columns.Add("STS", typeof(string));
            return Item;
        }
        /// <summary>
        /// This function registers the certificate check used for https connections
        /// </summary>
        public static void SetCertificatePolicy()
        {
            // Adds the handler to the process-wide ServicePointManager callback, so from then on
            // it applies to every HTTPS request made through WebRequest in this process, not only
            // the WhatsApp calls.
            ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;
        }
        /// <summary>
        /// Called during the TLS handshake; returning false rejects the server, and the pending
        /// GetRequestStream or GetResponse then throws a WebException. Only SslPolicyErrors.None
        /// passes, so a name mismatch, an untrusted chain or a missing certificate each fail.
        /// </summary>
        private static bool RemoteCertificateValidate(
 object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert,
  System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors error)
        {
            // accept only certificates without policy errors
            return error == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Send Whats App Message for Bill Cancel      
        /// </summary>
        /// <param name="txtphone">customer phone number</param>
        /// <param name="branchname">Branch Name</param>
        /// <param name="billno">Bill Number</param>
        /// <param name="amount">Bill Amount</param>
        /// <param name="userid">Login User ID</param>
        /// <param name="reason">Cancel Reason</param>
        /// <param name="otp">Cancel Password</param>
        /// <returns></returns>
        public static bool sendWhatsappBillCancel(string txtphone, string branchname, string billno, string amount,
            string userid, string reason, string otp)
        {
            // Two try levels: this outer one covers building the URL and request and writing the
            // body; the inner one covers reading the reply and writing the log row. Either failure
            // shows the exception text and returns false, so false does not by itself mean the API
            // rejected the message.
            try
            {
                // Fixed API version segment joined into the URL below; the configured base address
                // must end with a slash, since nothing is inserted between it and the version.
                string WhatsappApiVersion = "v20.0";
                // A missing App.config key yields null, which string concatenation treats as empty
                // text, so the failure only shows up when the request is created or sent.
                string WhatsappBusinessNumberId = System.Configuration.ConfigurationManager.AppSettings["WhatsappPhoneNumberId"];
                // Holds the WhatsappAccessToken setting; it is sent below as the Bearer token in
                // the Authorization header.
                string businessId = System.Configuration.ConfigurationManager.AppSettings["WhatsappAccessToken"];
                // The API address and the account values come from App.config. The version
                // segment selects the Graph API version.
                string url = System.Configuration.ConfigurationManager.AppSettings["WhatsappApiUrl"] + WhatsappApiVersion + "/" + WhatsappBusinessNumberId + "/messages";

                // WebRequest.Create picks the HTTP implementation from the URL scheme; an empty or
                // malformed URL throws here and is caught by the outer catch.
                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers["Authorization"] = "Bearer " + businessId;
                // Runs before GetRequestStream, which is when the connection and TLS handshake
                // happen, so the certificate check is in place for this request.
                SetCertificatePolicy();
                // Set the Expect100Continue property of ServicePointManager to true.
                System.Net.ServicePointManager.Expect100Continue = true;
                // Use TLS 1.2 for the connection.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Encoding encoding = Encoding.ASCII;

                // Json.NET serializes this object graph below, and its shape is the JSON body the
                // API receives: product, recipient number, type "template" and the template
                // object.
                whatsappmsg msg = new whatsappmsg();
                msg.messaging_product = "whatsapp";
                msg.to = txtphone;
                msg.type = "template";

                // Template bill_cancel: its body parameters carry no parameter_name, so they are
                // matched by position, and the order of the Add calls below (code, branch, time,
                // bill, amount, user, reason) must match the template's placeholder order.
                Template templateObj = new Template();
                templateObj.name = "bill_cancel";
                List<Component> components = new List<Component>();
                List<Parameter> parameters = new List<Parameter>();
                Parameter paramotp = new Parameter();
                paramotp.type = "text";
                paramotp.text = otp;
                parameters.Add(paramotp);
                Parameter parambranch = new Parameter();
                parambranch.type = "text";
                parambranch.text = branchname;
                parameters.Add(parambranch);
                Parameter paramDateTime = new Parameter();
                paramDateTime.type = "text";
                // Taken from the machine's local clock, not the business date in objmain,
                // formatted day/month/year followed by 24-hour hours and minutes.
                paramDateTime.text = DateTime.Now.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm");
                parameters.Add(paramDateTime);
                Parameter paramBillNo = new Parameter();
                paramBillNo.type = "text";
                paramBillNo.text = billno;
                parameters.Add(paramBillNo);
                Parameter paramamt = new Parameter();
                paramamt.type = "text";
                paramamt.text = amount;
                parameters.Add(paramamt);
                Parameter paramuserid = new Parameter();
                paramuserid.type = "text";
                paramuserid.text = userid;
                parameters.Add(paramuserid);
                Parameter paramreason = new Parameter();
                paramreason.type = "text";
                paramreason.text = reason;
                parameters.Add(paramreason);

                // All values go in a single body component; no header or button components are
                // sent, so the template must not require any.
                Component component = new Component();
                component.type = "body";
                component.parameters = parameters;
                components.Add(component);
                templateObj.components = components;

                // The template is requested in English; the language code must be one the template
                // exists in.
                Language language = new Language();
                language.code = "en";
                templateObj.language = language;

                // The message object is complete at this point; it is serialized next, so any
                // change made to msg afterwards would not be sent.
                msg.template = templateObj;
                // Create POST data and convert it to a byte array.
                var json_data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(msg));
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = json_data.Length;
                // Get the request stream.
                Stream dataStream = request.GetRequestStream();
                request.Headers.Add("Accept-Encoding", "gzip, deflate, br");
                // Write the data to the request stream.
                dataStream.Write(json_data, 0, json_data.Length);
                // From here the body has already been written, so an error while reading or
                // logging the reply returns false even when the message itself went out.
                try
                {
                    // Get the response.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    // Get the stream containing content returned by the server.
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                    // Get the raw response as string.
                    string responseFromServer = reader.ReadToEnd();
                    // Clean up the streams.
                    response.Close();
                    reader.Close();
                    // Reply JSON is mapped onto the response model; a reply without a messages
                    // array leaves it null, the foreach then throws, and the inner catch returns
                    // false without writing a log row.
                    Restaurant.Model.response res = JsonConvert.DeserializeObject<Restaurant.Model.response>(responseFromServer);
                    List<Restaurant.Model.Message> msglist = res.messages;
                    string strresponse = "";
                    // Keeps the status of the last message entry; an empty list leaves strresponse
                    // empty and the log row gets an empty RESPONSE.
                    foreach (var item in msglist)
                    {
                        strresponse = item.message_status;
                    }
                    SqlCommand cmdInsertMsg = new SqlCommand();
                    // One log row: flag W, MSG built in SQL as 'Bill_Cancel ' plus the bill
                    // number, local time as yyyy/MM/dd HH:mm text, process P, the reply status and
                    // the phone number. It needs conn open, since ExecuteNonQuery does not open
                    // it.
                    cmdInsertMsg.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W','Bill_Cancel '+@billno,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "','P',@response,@num)";
                    cmdInsertMsg.Parameters.AddWithValue("@billno", billno ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@response", strresponse ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@num", txtphone ?? "");
                    cmdInsertMsg.Connection = conn;
                    cmdInsertMsg.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    // Failures while reading the reply, parsing it or inserting the log row end
                    // here; the message box blocks the calling form until dismissed.
                    MessageBox.Show(ex.Message.ToString(), "Error");
                    return false;
                }
            }
            catch (Exception ex)
            {
              
                // Failures in configuration, URL, TLS handshake or writing the body end here with
                // the same message box and false.
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Send Whats App Message for Redeem Loyalty Point      
        /// </summary>
        /// <param name="txtphone">customer phone number</param>
        /// <param name="branchname">Branch Name</param>
        /// <param name="guestName">Guest Name</param>
        /// <param name="userid">Login User ID</param>
        /// <param name="otp">OTP</param>
        /// <returns></returns>
        public static bool sendWhatsappRedeemPoint(string txtphone, string branchname, string guestName,
            string userid, string otp)
        {
            // Same request, reply and logging flow as sendWhatsappBillCancel; it differs only in
            // the template, its parameters and the text written to the log.
            try
            {
                string WhatsappApiVersion = "v20.0";
                string WhatsappBusinessNumberId = System.Configuration.ConfigurationManager.AppSettings["WhatsappPhoneNumberId"];
                string businessId = System.Configuration.ConfigurationManager.AppSettings["WhatsappAccessToken"];
                string url = System.Configuration.ConfigurationManager.AppSettings["WhatsappApiUrl"] + WhatsappApiVersion + "/" + WhatsappBusinessNumberId + "/messages";

                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers["Authorization"] = "Bearer " + businessId;
                SetCertificatePolicy();
                // Set the Expect100Continue property of ServicePointManager to true.
                System.Net.ServicePointManager.Expect100Continue = true;
                // Use TLS 1.2 for the connection.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Encoding encoding = Encoding.ASCII;

                whatsappmsg msg = new whatsappmsg();
                msg.messaging_product = "whatsapp";
                msg.to = txtphone;
                msg.type = "template";
                 
                Template templateObj = new Template();
                // Template redim takes three positional body values in the order guest name, code,
                // branch; a template with placeholders in another order would show the values
                // swapped.
                templateObj.name = "redim";
                List<Component> components = new List<Component>();
                List<Parameter> parameters = new List<Parameter>();
                Parameter paramuserName = new Parameter();
                paramuserName.type = "text";
                paramuserName.text = guestName;
                parameters.Add(paramuserName);
                Parameter paramotp = new Parameter();
                paramotp.type = "text";
                paramotp.text = otp;
                parameters.Add(paramotp);
                Parameter parambranch = new Parameter();
                parambranch.type = "text";
                parambranch.text = branchname;
                parameters.Add(parambranch);
                 

                Component component = new Component();
                component.type = "body";
                component.parameters = parameters;
                components.Add(component);
                templateObj.components = components;

                Language language = new Language();
                language.code = "en";
                templateObj.language = language;

                // Serialized next; the body is small, three text parameters inside one body
                // component.
                msg.template = templateObj;
                // Create POST data and convert it to a byte array.
                var json_data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(msg));
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = json_data.Length;
                // Get the request stream.
                Stream dataStream = request.GetRequestStream();
                request.Headers.Add("Accept-Encoding", "gzip, deflate, br");
                // Write the data to the request stream.
                dataStream.Write(json_data, 0, json_data.Length);
                try
                {
                    // Get the response.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    // Get the stream containing content returned by the server.
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                    // Get the raw response as string.
                    string responseFromServer = reader.ReadToEnd();
                    // Clean up the streams.
                    response.Close();
                    reader.Close();
                    Restaurant.Model.response res = JsonConvert.DeserializeObject<Restaurant.Model.response>(responseFromServer);
                    // Same handling as the bill-cancel sender: a null messages list throws, and
                    // the inner catch returns false with no log row.
                    List<Restaurant.Model.Message> msglist = res.messages;
                    string strresponse = "";
                    foreach (var item in msglist)
                    {
                        strresponse = item.message_status;
                    }
                    SqlCommand cmdInsertMsg = new SqlCommand();
                    // MSG is the fixed text 'Redeem Loyalty ' with no bill reference, so these log
                    // rows can be told apart from each other only by time, status and number.
                    cmdInsertMsg.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W','Redeem Loyalty ','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "','P',@response,@num)";
                    cmdInsertMsg.Parameters.AddWithValue("@response", strresponse ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@num", txtphone ?? "");
                    cmdInsertMsg.Connection = conn;
                    cmdInsertMsg.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error");
                    return false;
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Send whats app Message for Bill Reprint 
        /// </summary>
        /// <param name="txtphone"></param>
        /// <param name="branchname"></param>
        /// <param name="billno"></param>
        /// <param name="amount"></param>
        /// <param name="userid"></param>
        /// <param name="otp"></param>
        /// <returns></returns>
        public static bool sendWhatsappBillReprint(string txtphone, string branchname, string billno, string amount,
            string userid, string otp)
        {
            // Same flow as sendWhatsappBillCancel, but the bill_reprint template takes named
            // parameters and no reason value.
            try
            {
                string WhatsappApiVersion = "v20.0";
                string WhatsappBusinessNumberId = System.Configuration.ConfigurationManager.AppSettings["WhatsappPhoneNumberId"];
                string businessId = System.Configuration.ConfigurationManager.AppSettings["WhatsappAccessToken"];
                string url = System.Configuration.ConfigurationManager.AppSettings["WhatsappApiUrl"] + WhatsappApiVersion + "/" + WhatsappBusinessNumberId + "/messages";

                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers["Authorization"] = "Bearer " + businessId;
                SetCertificatePolicy();
                // Set the Expect100Continue property of ServicePointManager to true.
                System.Net.ServicePointManager.Expect100Continue = true;
                // Use TLS 1.2 for the connection.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Encoding encoding = Encoding.ASCII;

                whatsappmsg msg = new whatsappmsg();
                msg.messaging_product = "whatsapp";
                msg.to = txtphone;
                msg.type = "template";
                 
                Template templateObj = new Template();
                // Each parameter sets parameter_name (pc, bn, date, billnumber, amount, uid), so
                // the template's placeholders are matched by these names; a name that differs from
                // the template's placeholder makes the API reject the send.
                templateObj.name = "bill_reprint";
                List<Component> components = new List<Component>();
                List<Parameter> parameters = new List<Parameter>();
                Parameter paramotp = new Parameter();
                paramotp.type = "text";
                paramotp.parameter_name = "pc";
                paramotp.text = otp;
                parameters.Add(paramotp);
                Parameter parambranch = new Parameter();
                parambranch.type = "text";
                parambranch.text = branchname;
                parambranch.parameter_name = "bn";
                parameters.Add(parambranch);
                Parameter paramDateTime = new Parameter();
                paramDateTime.type = "text";
                paramDateTime.parameter_name = "date";
                // Local clock time in day/month/year and 24-hour form, like the other senders.
                paramDateTime.text = DateTime.Now.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm");
                parameters.Add(paramDateTime);
                Parameter paramBillNo = new Parameter();
                paramBillNo.type = "text";
                paramBillNo.text = billno;
                paramBillNo.parameter_name = "billnumber";
                parameters.Add(paramBillNo);
                Parameter paramamt = new Parameter();
                paramamt.type = "text";
                paramamt.parameter_name = "amount";
                paramamt.text = amount;
                parameters.Add(paramamt);
                Parameter paramuserid = new Parameter();
                paramuserid.type = "text";
                paramuserid.text = userid;
                paramuserid.parameter_name = "uid";
                parameters.Add(paramuserid);
                

                Component component = new Component();
                component.type = "body";
                component.parameters = parameters;
                components.Add(component);
                templateObj.components = components;

                Language language = new Language();
                language.code = "en";
                templateObj.language = language;

                msg.template = templateObj;
                // Create POST data and convert it to a byte array.
                var json_data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(msg));
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = json_data.Length;
                // Get the request stream.
                Stream dataStream = request.GetRequestStream();
                request.Headers.Add("Accept-Encoding", "gzip, deflate, br");
                // Write the data to the request stream.
                dataStream.Write(json_data, 0, json_data.Length);
                try
                {
                    // Get the response.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    // Get the stream containing content returned by the server.
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                    // Get the raw response as string.
                    string responseFromServer = reader.ReadToEnd();
                    // Clean up the streams.
                    response.Close();
                    reader.Close();
                    Restaurant.Model.response res = JsonConvert.DeserializeObject<Restaurant.Model.response>(responseFromServer);
                    List<Restaurant.Model.Message> msglist = res.messages;
                    string strresponse = "";
                    foreach (var item in msglist)
                    {
                        strresponse = item.message_status;
                    }
                    SqlCommand cmdInsertMsg = new SqlCommand();
                    // Logged as 'Bill_Reprint ' plus the bill number, with the same flag, time
                    // format and process value as the bill-cancel log.
                    cmdInsertMsg.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W','Bill_Reprint '+@billno,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "','P',@response,@num)";
                    cmdInsertMsg.Parameters.AddWithValue("@billno", billno ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@response", strresponse ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@num", txtphone ?? "");
                    cmdInsertMsg.Connection = conn;
                    cmdInsertMsg.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error");
                    return false;
                }
            }
            catch (Exception ex)
            {
               
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Send whats app Message for Undo Settlement
        /// </summary>
        /// <param name="txtphone"></param>
        /// <param name="branchname"></param>
        /// <param name="billno"></param>
        /// <param name="amount"></param>
        /// <param name="userid"></param>
        /// <param name="otp"></param>
        /// <returns></returns>
        public static bool sendWhatsappUndoSettlement(string txtphone, string branchname, string billno, string amount,
            string userid, string otp)
        {
            // Same flow as sendWhatsappBillReprint with the undo_settlement template and named
            // parameters; the code is named sc here rather than pc.
            try
            {
                string WhatsappApiVersion = "v20.0";
                string WhatsappBusinessNumberId = System.Configuration.ConfigurationManager.AppSettings["WhatsappPhoneNumberId"];
                string businessId = System.Configuration.ConfigurationManager.AppSettings["WhatsappAccessToken"];
                string url = System.Configuration.ConfigurationManager.AppSettings["WhatsappApiUrl"] + WhatsappApiVersion + "/" + WhatsappBusinessNumberId + "/messages";

                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers["Authorization"] = "Bearer " + businessId;
                SetCertificatePolicy();
                // Set the Expect100Continue property of ServicePointManager to true.
                System.Net.ServicePointManager.Expect100Continue = true;
                // Use TLS 1.2 for the connection.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Encoding encoding = Encoding.ASCII;

                whatsappmsg msg = new whatsappmsg();
                msg.messaging_product = "whatsapp";
                msg.to = txtphone;
                msg.type = "template";
                 
                Template templateObj = new Template();
                // Named parameters sc, bn, date, billnumber, amount and uid; each name must equal
                // a placeholder name in the template.
                templateObj.name = "undo_settlement";
                List<Component> components = new List<Component>();
                List<Parameter> parameters = new List<Parameter>();
                Parameter paramotp = new Parameter();
                paramotp.type = "text";
                paramotp.text = otp;
                paramotp.parameter_name = "sc";
                parameters.Add(paramotp);
                Parameter parambranch = new Parameter();
                parambranch.type = "text";
                parambranch.text = branchname;
                parambranch.parameter_name = "bn";
                parameters.Add(parambranch);
                Parameter paramDateTime = new Parameter();
                paramDateTime.type = "text";
                paramDateTime.parameter_name = "date";
                paramDateTime.text = DateTime.Now.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm");
                parameters.Add(paramDateTime);
                Parameter paramBillNo = new Parameter();
                paramBillNo.type = "text";
                paramBillNo.text = billno;
                paramBillNo.parameter_name = "billnumber";
                parameters.Add(paramBillNo);
                Parameter paramamt = new Parameter();
                paramamt.type = "text";
                paramamt.text = amount;
                paramamt.parameter_name = "amount";
                parameters.Add(paramamt);
                Parameter paramuserid = new Parameter();
                paramuserid.type = "text";
                paramuserid.text = userid;
                paramuserid.parameter_name = "uid";
                parameters.Add(paramuserid);

                Component component = new Component();
                component.type = "body";
                component.parameters = parameters;
                components.Add(component);
                templateObj.components = components;

                Language language = new Language();
                language.code = "en";
                templateObj.language = language;

                msg.template = templateObj;
                // Create POST data and convert it to a byte array.
                var json_data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(msg));
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = json_data.Length;
                // Get the request stream.
                Stream dataStream = request.GetRequestStream();
                request.Headers.Add("Accept-Encoding", "gzip, deflate, br");
                // Write the data to the request stream.
                dataStream.Write(json_data, 0, json_data.Length);
                try
                {
                    // Get the response.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    // Get the stream containing content returned by the server.
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                    // Get the raw response as string.
                    string responseFromServer = reader.ReadToEnd();
                    // Clean up the streams.
                    response.Close();
                    reader.Close();
                    Restaurant.Model.response res = JsonConvert.DeserializeObject<Restaurant.Model.response>(responseFromServer);
                    List<Restaurant.Model.Message> msglist = res.messages;
                    string strresponse = "";
                    foreach (var item in msglist)
                    {
                        strresponse = item.message_status;
                    }
                    SqlCommand cmdInsertMsg = new SqlCommand();
                    // Logged as 'Undo_Settlement ' plus the bill number; the insert fails, and
                    // false is returned, if conn is not open.
                    cmdInsertMsg.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W','Undo_Settlement '+@billno,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "','P',@response,@num)";
                    cmdInsertMsg.Parameters.AddWithValue("@billno", billno ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@response", strresponse ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@num", txtphone ?? "");
                    cmdInsertMsg.Connection = conn;
                    cmdInsertMsg.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error");
                    return false;
                }
            }
            catch (Exception ex)
            {
              
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        /// <summary>
        /// Send whats app Message for Bill Modification     
        /// </summary>
        /// <param name="txtphone"></param>
        /// <param name="branchname"></param>
        /// <param name="billno"></param>
        /// <param name="prevamount"></param>
        /// <param name="amount"></param>
        /// <param name="userid"></param>
        /// <param name="reason"></param>
        /// <param name="otp"></param>
        /// <returns></returns>
        public static bool sendWhatsappBillModify(string txtphone, string branchname, string billno, 
            string prevamount, string amount,
            string userid, string reason, string otp)
        {
            // Same positional flow as sendWhatsappBillCancel with eight body values, adding the
            // previous amount before the new one.
            try
            {
                string WhatsappApiVersion = "v20.0";
                string WhatsappBusinessNumberId = System.Configuration.ConfigurationManager.AppSettings["WhatsappPhoneNumberId"];
                string businessId = System.Configuration.ConfigurationManager.AppSettings["WhatsappAccessToken"];
                string url = System.Configuration.ConfigurationManager.AppSettings["WhatsappApiUrl"] + WhatsappApiVersion + "/" + WhatsappBusinessNumberId + "/messages";

                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers["Authorization"] = "Bearer " + businessId;
                SetCertificatePolicy();
                // Set the Expect100Continue property of ServicePointManager to true.
                System.Net.ServicePointManager.Expect100Continue = true;
                // Use TLS 1.2 for the connection.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Encoding encoding = Encoding.ASCII;

                whatsappmsg msg = new whatsappmsg();
                msg.messaging_product = "whatsapp";
                msg.to = txtphone;
                msg.type = "template";
                 
                Template templateObj = new Template();
                // Template bill_modification: order is code, branch, time, bill number, previous
                // amount, new amount, user, reason, and must match the template's placeholders.
                templateObj.name = "bill_modification";
                List<Component> components = new List<Component>();
                List<Parameter> parameters = new List<Parameter>();
                Parameter paramotp = new Parameter();
                paramotp.type = "text";
                paramotp.text = otp;
                parameters.Add(paramotp);
                Parameter parambranch = new Parameter();
                parambranch.type = "text";
                parambranch.text = branchname;
                parameters.Add(parambranch);
                Parameter paramDateTime = new Parameter();
                paramDateTime.type = "text";
                paramDateTime.text = DateTime.Now.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm");
                parameters.Add(paramDateTime);
                Parameter paramBillNo = new Parameter();
                paramBillNo.type = "text";
                paramBillNo.text = billno;
                parameters.Add(paramBillNo);
                // The previous amount goes before the new amount; swapping these two Add calls
                // would swap the figures in the sent message.
                Parameter parampramamt = new Parameter();
                parampramamt.type = "text";
                parampramamt.text = prevamount;
                parameters.Add(parampramamt);
                Parameter paramamt = new Parameter();
                paramamt.type = "text";
                paramamt.text = amount;
                parameters.Add(paramamt);
                Parameter paramuserid = new Parameter();
                paramuserid.type = "text";
                paramuserid.text = userid;
                parameters.Add(paramuserid);
                Parameter paramreason = new Parameter();
                paramreason.type = "text";
                paramreason.text = reason;
                parameters.Add(paramreason);

                Component component = new Component();
                component.type = "body";
                component.parameters = parameters;
                components.Add(component);
                templateObj.components = components;

                Language language = new Language();
                language.code = "en";
                templateObj.language = language;

                msg.template = templateObj;
                // Create POST data and convert it to a byte array.
                var json_data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(msg));
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = json_data.Length;
                // Get the request stream.
                Stream dataStream = request.GetRequestStream();
                request.Headers.Add("Accept-Encoding", "gzip, deflate, br");
                // Write the data to the request stream.
                dataStream.Write(json_data, 0, json_data.Length);
                try
                {
                    // Get the response.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    // Get the stream containing content returned by the server.
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                    // Get the raw response as string.
                    string responseFromServer = reader.ReadToEnd();
                    // Clean up the streams.
                    response.Close();
                    reader.Close();
                    Restaurant.Model.response res = JsonConvert.DeserializeObject<Restaurant.Model.response>(responseFromServer);
                    List<Restaurant.Model.Message> msglist = res.messages;
                    string strresponse = "";
                    foreach (var item in msglist)
                    {
                        strresponse = item.message_status;
                    }
                    SqlCommand cmdInsertMsg = new SqlCommand();
                    // Logged as 'Bill_Modification ' plus the bill number; only the status of the
                    // last message entry in the reply is kept.
                    cmdInsertMsg.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W','Bill_Modification '+@billno,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "','P',@response,@num)";
                    cmdInsertMsg.Parameters.AddWithValue("@billno", billno ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@response", strresponse ?? "");
                    cmdInsertMsg.Parameters.AddWithValue("@num", txtphone ?? "");
                    cmdInsertMsg.Connection = conn;
                    cmdInsertMsg.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error");
                    return false;
                }
            }
            catch (Exception ex)
            {
               
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }


        //Connection Open
        public static void ConnectionOpen()
        {
            // Returns without opening when the connection string is null or empty, leaving conn
            // closed; later reader or ExecuteNonQuery calls on it then throw
            // InvalidOperationException.
            if (objmain.Get_ConnectionString() != null)
            {
                if (objmain.Get_ConnectionString() != "")
                {
                    // Only a Closed connection is configured and opened: ConnectionString can only
                    // be set while closed, and Open on an already open connection throws.
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.ConnectionString = objmain.Get_ConnectionString();
                        conn.Open();
                    }
                }
            }
        }

        //Connection Close
        public static void ConnectionClose()
        {
            // Closes only an open connection, so calling it twice, or before ConnectionOpen, does
            // nothing.
            if (conn.State == ConnectionState.Open) conn.Close();
        }
        /// <summary>
        /// To Generate Next Number For The Required Ref No 
        /// </summary>
        /// <param name="refno"> Last Ref No For Which Next Number Required </param>
        /// <returns>Next Number For Parameter Passed</returns>
        public static string GenNextNumber(string refno)
        {
            // Splits refno at its first digit into a prefix and a numeric tail, adds 1 and
            // zero-pads back to the tail's width. Example: "INV0099" has its first digit at index
            // 3, prefix "INV", tail 99 + 1 = 100, padded to 4 → "INV0100".
            string strRefno = "";
            string strLastRef = refno;
            string numberStr = "";

            numberStr = strLastRef;
            int result;
            int j = 0, i = 0;
            // Stops at the first character that parses as a digit; j stays 0 both when the first
            // character is a digit and when there is no digit at all.
            for (i = 0; i <= numberStr.Length - 1; i++)
            {
                if (int.TryParse(numberStr.Substring(i, 1), out result))
                {
                    j = i;
                    break;
                }
            }
            // j of 0 means no prefix. If refno has no digit, the whole string is parsed below and
            // Convert.ToInt32 throws FormatException, as it also does for an empty refno.
            if (j > 0)
            {
                strRefno = numberStr.Substring(0, j);
            }
            string PreNextNo = "";
            // Builds length − j + 1 zeros, one more than the tail's width; the PadLeft below
            // subtracts that one. For "INV0099": 7 − 3 + 1 = 5 zeros, padding to 4.
            for (i = j; i <= numberStr.Length; i++)
            {
                PreNextNo = PreNextNo + "0";
            }
            // The tail must be all digits and fit in an int: "A1B2" throws FormatException and a
            // tail above 2147483647 throws OverflowException. Leading zeros are lost here and
            // restored by the padding.
            string strNextNo = (Convert.ToInt32(numberStr.Substring(j)) + 1).ToString();

            // When the increment adds a digit no padding applies and the result grows: "R99" →
            // tail 100, zeros 3, 3 > 3 is false → "R100".
            if (PreNextNo.Length > strNextNo.Length)
            {
                strNextNo = strNextNo.PadLeft(PreNextNo.Length-1, '0');
            }
            strRefno = strRefno + strNextNo;
            return strRefno;
        }

        /// <summary>
        /// This Function will find Tax Structure ID from Description
        /// </summary>
        /// <param name="taxstruname">Variable String taxstruname For Which ID You Want to find</param>
        /// <param name="mod">Flag By which flag It used for Billing as 'B' and Inventory as 'I'</param>
        /// <returns></returns>
        public static string findtaxstruid(string taxstruname, string mod)
        {
            // Returns the ID of the row matching both name and module, as text; with several
            // matches the last row read wins, with none the empty string.
            string str = "";

            // Both values are bound as parameters; a null argument is sent as the empty string, so
            // it matches only rows that hold empty text.
            DataSet ds = GetDataset("select ID from POS_TaxStru where TaxStruName=@taxstruname and Modules=@mod", "tbl",
                new SqlParameter("@taxstruname", taxstruname ?? ""), new SqlParameter("@mod", mod ?? ""));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                str = dr["ID"].ToString();
            }
            return str;
        }
        /// <summary>
        /// To Find Rate Which Has Interdependent Tax
        /// </summary>
        /// <param name="itemrate">Tax Inclusive Rate</param>
        /// <param name="taxstru">Tax Code</param>
        /// <returns></returns>
        public static double FindRate(double itemrate, string taxstru, out string incextra)
        {

            // Strips inclusive tax from itemrate: sums factor over the structure's rows with
            // CalcType "I" and divides it out, rounded to two decimals. Example: 118 with
            // inclusive factors 9 and 9 → 118 × 100 / 118 = 100.00.
            double taxper = 0, actualsell = 0;
            incextra = "";
            // Uses the shared conn; Fill opens and closes it around the query when it is closed,
            // provided its connection string is already set.
            SqlDataAdapter da = new SqlDataAdapter("select * from POS_TaxstruTrn where taxstruID=@taxstru", global.conn);
            da.SelectCommand.Parameters.AddWithValue("@taxstru", taxstru ?? "");
            DataSet ds = new DataSet();
            da.Fill(ds);
            // Each row overwrites incextra, so it ends as "I" or "E" according to the last row
            // returned; only the factors of "I" rows are added to taxper.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["CalcType"].ToString() == "I")
                {
                    taxper = taxper + Convert.ToDouble(dr["factor"]);
                    incextra = "I";
                }
                else
                {
                    incextra = "E";
                }

            }

            // With no rows incextra stays empty and itemrate comes back unchanged; rounding goes
            // through text with two decimals and back to double.
            if (incextra == "I")
                actualsell = Convert.ToDouble((itemrate * 100 / (100 + taxper)).ToString("0.00"));
            else
                actualsell = itemrate;
            return actualsell;
        }
        /// <summary>
        /// This function is used to Load Reataurant Variable 
        /// </summary>
        public static void LoadResataurantVariable()
        {
            SqlCommand cmd = new SqlCommand();

            // Reads only the first POS_Config row; with no row both flags keep their current
            // values.
            cmd.CommandText = "select * from POS_Config ";
            cmd.Connection = global.conn;
            SqlDataReader dr = cmd.ExecuteReader();


            if (dr.Read())
            {
                // Convert.ToBoolean throws InvalidCastException on a NULL column; nothing here
                // catches it, so the exception reaches the caller.
                global.g_strstwmandatory = Convert.ToBoolean(dr["stw_man"]);
                global.g_strcovermandatory = Convert.ToBoolean(dr["cvr_man"]);
            }
            // Disposing the reader frees the shared connection for the next command.
            dr.Dispose();
            cmd.Dispose();
        }
        public static string findrerunflag(string str)
        {
            // Maps a party-type name to a one-letter flag; matching is exact and case-sensitive,
            // Buyer and Guest both give "G", and any other text, including null, gives the empty
            // string.
            string strFlag = "";
            if (str == "Buyer")
            {
                strFlag = "G";
            }
            if (str == "Guest")
            {
                strFlag = "G";
            }
            if (str == "Company")
            {
                strFlag = "C";
            }
            if (str == "Vendor")
            {
                strFlag = "V";
            }
            if (str == "Store")
            {
                strFlag = "S";
            }
            return strFlag;
        }

        /// <summary>
        /// This function will return dataset Fill from Data Adapter
        /// </summary>
        /// <param name="strsql">sql query for Execute in Data Adapter</param>
        /// <param name="tbl">Table name</param>
        /// <returns>Returnin Dataset</returns>
        public static DataSet GetDataset(string strsql, string tbl)
        {
            try
            {
                // Runs strsql exactly as given. Fill opens conn for the call and closes it again
                // when it was closed, but still needs the connection string ConnectionOpen sets.
                SqlDataAdapter da = new SqlDataAdapter(strsql, global.conn);
                DataSet ds = new DataSet();
                // Rows land in a table named tbl, which is Tables[0] for a single result; a batch
                // returning several results adds tbl1, tbl2 and so on.
                da.Fill(ds, tbl);
                return ds;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack, so SQL errors reach the caller
                // unchanged.
                throw;
            }

        }
        /// <summary>
        /// This function will return dataset Fill from Data Adapter with sql parameters
        /// </summary>
        internal static DataSet GetDataset(string strsql, string tbl, params SqlParameter[] parameters)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter(strsql, global.conn);
                // parameters may be empty. A SqlParameter can belong to only one command's
                // collection, so callers must pass new parameter objects each call, as the methods
                // below do.
                da.SelectCommand.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                da.Fill(ds, tbl);
                return ds;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// A failed statement throws its error to the caller.
        /// </summary>
        public static void ExecuteNonQuery(string strsql)
        {
            try
            {
                // Unlike GetDataset this needs conn already open, since ExecuteNonQuery does not
                // open it, and strsql runs exactly as given.
                SqlCommand cmd1 = new SqlCommand();
                cmd1.CommandText = strsql;
                cmd1.Connection = global.conn;
                cmd1.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        //Check Shift
        public static bool prcCheckShift(string strPos)
        {
            // Looks at the business date's shift rows and prompts the user: with none it offers to
            // open a shift; when the row count is twice the shift count it clears the current
            // shift and offers a date change; when the last row's Flag is "C" it clears the shift
            // and shows the shift form. Returns true in every case.
            SqlCommand cmd1 = new SqlCommand();
            string strFlag = "";
            int intShift = 0;
            int intnoofshift = 0;
            //Find No of Shift
            DataSet ds = global.GetDataset("select No_Shift from pos_config", "tbl");
            // Keeps the No_Shift value of the last row read; with no POS_Config row it stays 0.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                intnoofshift = Convert.ToInt32(dr["No_Shift"]);
            }


            // The business date from objmain, not the machine clock, is written into the SQL text
            // as yyyy/MM/dd. Sorting by S_Name then Flag descending makes the last row read the
            // last shift name's row with the lowest Flag.
            cmd1 = new SqlCommand("Select * from POS_SHIFT_OP where DT = '" + objmain.Get_SYSDATE().ToString("yyyy/MM/dd") + "' Order By S_Name asc,Flag Desc", global.conn);
            SqlDataReader dr1 = cmd1.ExecuteReader();


            // The reader is disposed in both branches before any dialog opens, so the shared
            // connection is free while the dialogs run.
            if (!dr1.HasRows)
            {
                dr1.Dispose();
                cmd1.Dispose();
                DialogResult dlg = MessageBox.Show("Would You Like To Open Shift Now ! ....?", "Shift Open", MessageBoxButtons.YesNo);
                // Declining leaves the shift unset and the method still returns true, so callers
                // cannot tell from the result whether a shift was opened.
                if (dlg == DialogResult.Yes)
                {
                    frmShiftOp frmshift = new frmShiftOp();
                    frmshift.ShiftOp = "O";
                    frmshift.ShowDialog();
                   
                }
            }
            else
            {
                while (dr1.Read())
                {
                    // Every row counts toward intShift, and Set_Shift runs per row, so the shift
                    // left set is the S_Name of the last row in the sort order.
                    intShift = intShift + 1;
                    strFlag = dr1["Flag"].ToString();
                    objmain.Set_Shift(dr1["S_Name"].ToString());
                }
                dr1.Dispose();
                cmd1.Dispose();
                //Code to clear Shift When all shift has been closed.
                if (intShift == objmain.Get_intNoFShift() * 2)
                {
                    // The test expects two rows per configured shift: with 3 shifts, 6 rows
                    // trigger it. The shift is cleared before the user is asked about changing the
                    // date.
                    objmain.Set_Shift("");
                    MessageBox.Show("All Shifts Has Been Closed !", "All Shift Closed");
                    DialogResult dlg = MessageBox.Show("Do You want to change Date ! ....?", "Shift Closed", MessageBoxButtons.YesNo);
                    if (dlg == DialogResult.Yes)
                    {
                        frmchangedate frmchange = new frmchangedate();
                       
                        frmchange.ShowDialog();
                    }
                }
                // Checked after the block above, not instead of it: when every shift is done and
                // the last row's Flag is "C", the shift form also opens after the date prompt.
                if (strFlag == "C")
                {
                    objmain.Set_Shift("");
                    frmShiftOp frmshift = new frmShiftOp();
                    frmshift.ShowDialog();
                }
            }
            return true;
        }
        /// <summary>
        /// This function is to get the last purchase price
        /// </summary>
        /// <param name="item">item Code for which purchase price is required</param>
        /// <returns>Last Purchase Price</returns>
        public static double getlastpurchaseprice(string item)
        {
            // Newest SP or GR transaction rate for the item across all stores, ordered by DT; rows
            // sharing the newest DT give whichever one the server returns first. No rows returns
            // 0.
            double rate = 0;
            DataSet ds = GetDataset("select Top 1 Rate from POS_INV_Item_Trn where Code=@item and TRN_TYPE in('SP','GR') order by DT Desc", "tbl",
                new SqlParameter("@item", item ?? ""));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                rate = Convert.ToDouble(dr[0]);
            }
            return rate;
        }
        /// <summary>
        /// This function is to get average price
        /// </summary>
        /// <param name="itemcode">item Code</param>
        /// <param name="store">Store code</param>
        /// <param name="dt">Date for which Avg Rate Required</param>
        /// <returns></returns>
        public static double getaverageprice(string itemcode, string store, DateTime dt)
        {
            // Weighted average rate at dt: (opening value + GR/SP value − value of all other
            // movements) / (opening qty + GR/SP qty − other qty), each movement valued at its own
            // rate less its discount percentage.
            double rate = 0;
            double qoh = 0;
            double itemvalue = 0;

            DataSet ds = global.GetDataset("select * from POS_INV_ITEM_QOH where code=@itemcode and S_Code=@store", "tbl",
                new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // NULL or empty OP_BAL and OP_Rate are skipped, so a missing opening balance
                // counts as 0 quantity and 0 value.
                if (dr["OP_BAL"].ToString() != "")
                    qoh = Convert.ToDouble(dr["OP_Bal"]);
                if (dr["OP_BAL"].ToString() != "" && dr["OP_Rate"].ToString()!= "")
                    itemvalue = itemvalue + (Convert.ToDouble(dr["OP_BAL"]) * Convert.ToDouble(dr["OP_Rate"]));
            }
            // Purchase types up to dt add quantity and value; value nets the percentage discount:
            // qty 10 at rate 6 with Disc 10 → 60 − 6 = 54. SUM over no rows yields NULL, which
            // ToString turns into "" and the checks skip.
            DataSet ds1 = global.GetDataset("select sum(qty) as qty,sum(qty*rate-qty*rate*Disc/100) as amt from POS_INV_Item_Trn where code=@itemcode and S_Code=@store and Dt<= '" + dt.ToString("yyyy/MM/dd") + "' and TRN_TYPE in('GR','SP')", "trn",
                new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
            foreach (DataRow dr in ds1.Tables[0].Rows)
            {
                if (dr["qty"].ToString() != "")
                    qoh = qoh + Convert.ToDouble(dr["qty"]);
                if (dr["amt"].ToString() != "")
                    itemvalue = itemvalue + Convert.ToDouble(dr["amt"]);
            }
            double qoh1 = 0;
            double itemvalue1 = 0;

            // Every other transaction type up to dt is summed into one quantity and value to
            // subtract, valued the same way at its own rate and discount.
            DataSet ds2 = global.GetDataset("select sum(qty) as qty,sum(qty*rate-qty*rate*Disc/100) as amt from POS_INV_Item_Trn where code=@itemcode and S_Code=@store and Dt<= '" + dt.ToString("yyyy/MM/dd") + "' and TRN_TYPE not in('GR','SP')", "trn",
                new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
            foreach (DataRow dr in ds2.Tables[0].Rows)
            {
                if (dr["qty"].ToString() != "")
                    qoh1 = Convert.ToDouble(dr["qty"]);
                if (dr["amt"].ToString() != "")
                    itemvalue1 = Convert.ToDouble(dr["amt"]);
            }

            // Example: opening 10 at 5 (50) plus purchases 20 worth 120, less other movements 5
            // worth 30 → (170 − 30) / (30 − 5) = 5.6. Equal net quantities return 0 instead of
            // dividing by zero.
            if ((qoh - qoh1) != 0)
                rate = (itemvalue - itemvalue1) / (qoh - qoh1);
            else
                rate = 0;
            
            return rate;

        }
        /// <summary>
        /// This function is to resize all the controls in form
        /// </summary>
        /// <param name="frm"></param>
        public static void ResizeAll(Form frm)
        {
            // Records the designed size before the form is resized; every child is then scaled by
            // new form size over this size, so taking these values after the resize would make
            // every ratio 1.
            int Designedwidth = frm.Width;
            int Designedheight = frm.Height;
            // Width scales by Mdi width / 1024 and height by Mdi height / 746. Example: an 800 ×
            // 600 form in a 1280 × 1119 Mdi area becomes 1000 × 900, so children scale by 1.25
            // across and 1.5 down.
            frm.Width = Convert.ToInt32(Convert.ToDouble(frm.Width) *( objmain.Get_Mdi_width()) / 1024);
            double tmp;
            double tmp1 = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(frm.Height) * objmain.Get_Mdi_Height() / 746));
            frm.Height = Convert.ToInt32(tmp1);
            // Centers the resized form in the Mdi area.
            frm.Left = Convert.ToInt32(objmain.Get_Mdi_width() - frm.Width) / 2;
            frm.Top = Convert.ToInt32(Convert.ToDouble(objmain.Get_Mdi_Height() - frm.Height) / 2);
            // The tree is walked by hand: panels get one level of children, TabControls their
            // pages, the pages' controls and one more nested TabControl level; anything deeper
            // keeps its designed bounds.
            foreach (Control c in frm.Controls)
            {
                if (c is Panel)
                {
                    #region Panel
                    // Convert.ToInt32 rounds to nearest with ties to even, so 102.5 becomes 102
                    // and 103.5 becomes 104; the extra Convert.ToInt32 on assignment changes
                    // nothing.
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);


                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        if (c1 is DataGridView)
                        {
                            DataGridView dgv = (DataGridView)c1;
                            // Grid columns use only the width ratio; row heights and header
                            // heights are left as designed.
                            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                dgv.Columns[i].Width = Convert.ToInt32(tmp);
                            }
                        }
                    }
                    #endregion

                }
                else if (c is TabControl)
                {
                    #region TabControl
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        if (c1 is TabPage)
                        {

                            foreach (Control c2 in c1.Controls)
                            {

                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgv = (DataGridView)c2;
                                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                                    }
                                }


                            }


                        }
                        else if (c1 is TabControl)
                        {
                            // Handles a TabControl found among a TabControl's children, scaling
                            // its pages and one level of controls inside those pages.
                            foreach (Control c2 in c1.Controls)
                            {

                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgv = (DataGridView)c2;
                                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                                    }
                                }
                                else if (c2 is TabPage)
                                {

                                    foreach (Control c3 in c2.Controls)
                                    {

                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Width = Convert.ToInt32(tmp);
                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Left = Convert.ToInt32(tmp);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Height = Convert.ToInt32(tmp1);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Top = Convert.ToInt32(tmp1);
                                        if (c3 is DataGridView)
                                        {
                                            DataGridView dgv = (DataGridView)c3;
                                            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                                            {
                                                tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                                dgv.Columns[i].Width = Convert.ToInt32(tmp);
                                            }
                                        }


                                    }
                                }
                                else if (c2 is TabControl)
                                {
                                    foreach (Control c3 in c2.Controls)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Width = Convert.ToInt32(tmp);
                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Left = Convert.ToInt32(tmp);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Height = Convert.ToInt32(tmp1);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Top = Convert.ToInt32(tmp1);
                                        if (c3 is DataGridView)
                                        {
                                            DataGridView dgv = (DataGridView)c3;
                                            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                                            {
                                                tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                                dgv.Columns[i].Width = Convert.ToInt32(tmp);
                                            }
                                        }
                                    }
                                }


                            }
                        }
                    }
                    #endregion

                }
                else
                {
                    // Any other top-level control, including a GroupBox, gets only its own bounds
                    // scaled; its children keep their designed sizes.
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);

                }
                // Runs after the type branches, so a top-level DataGridView gets its bounds from
                // the else branch and its columns here.
                if (c is DataGridView)
                {
                    DataGridView dgv = (DataGridView)c;
                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                    }
                }
            }
        }
        private static string getDatFileName(string pn)
        {
            // Builds the file name "<pn>.next.dat" in the process's current working directory,
            // which can differ from the application folder.
            string FileName = string.Format("{0}.next.dat", pn);
            return Path.Combine(System.IO.Directory.GetCurrentDirectory(), FileName);
        }
        private static void wa_OnLoginSuccess(string phoneNumber, byte[] data)
        {
            // Stores data Base64-encoded in that file, replacing any earlier content; a failed
            // write is silently ignored.
            string datafile = Convert.ToBase64String(data);
            try
            {
                File.WriteAllText(getDatFileName(phoneNumber), datafile);
            }
            catch (Exception ex)
            {
            }
        }
        public static String GetResponse(String sURL)
        {
            // Plain GET of sURL with the process user's default credentials, following at most 4
            // redirects; the body is decoded as UTF-8.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sURL);

			request.MaximumAutomaticRedirections = 4;
			request.Credentials = CredentialCache.DefaultCredentials;

			// Any failure, including an HTTP error status, which GetResponse raises as
			// WebException, returns the empty string, so callers cannot tell a failure from an
			// empty body.
			try
			{
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				Stream receiveStream = response.GetResponseStream();
				StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8);

				string sResponse = readStream.ReadToEnd();


				response.Close();
				readStream.Close();

				return sResponse;
			}
			catch (Exception ex)
			{
				string strerror = ex.Message;
				return "";
			}
        }
        /// <summary>
        /// Send the bill message by SMS, Whats App and Email as per the configuration
        /// </summary>
        /// <param name="msgtyp">Message Template For</param>
        /// <param name="Mobile">Guest Mobile Number</param>
        /// <param name="items">Bill Items</param>
        /// <param name="guestname">Guest Name</param>
        /// <param name="BillNo">Bill Number</param>
        /// <param name="Amount">Bill Amount</param>
        /// <param name="email">Guest Email</param>
        public static void SMSWHATSAPPEMAIL(string msgtyp, string Mobile, string items, string guestname, string BillNo, string Amount, string email)
        {
            try
            {
                // Runs three blocks in order, SMS, WhatsApp, email, each gated by its POS_Config
                // switches. An exception in any block shows its text and skips the remaining
                // blocks.
                string strmsg = "";
                string strurl = "";
                string strsmson = "";
                SqlCommand cmd = new SqlCommand();
                bool bolguest = false;
                bool bolmanagement = false;
                // Template text for msgtyp; an unknown msgtyp leaves strmsg empty, so the SMS text
                // would be empty after substitution.
                cmd.CommandText = "select Msg from POS_Message_Template where Template_For=@msgtyp";
                cmd.Parameters.AddWithValue("@msgtyp", msgtyp ?? "");
                cmd.Connection = conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    strmsg = dr["Msg"].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
                // Clearing the parameters removes @msgtyp before the command object is reused for
                // the next statements.
                cmd.Parameters.Clear();
                //SMS
                cmd.CommandText = "Select ACT_SMS,ACT_SMSBillingGuest,ACT_SMSBillingManagement,SMS_PORT,msg_billingGuest,SMS_ON,SMS_Gateway from POS_Config";
                // The SMS switch query reads only the first POS_Config row, as do the WhatsApp and
                // email queries below.
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (Convert.ToBoolean(dr["ACT_SMS"]))
                    {
                        // Replacement is literal and case-sensitive: only the exact tokens
                        // <<Guest>>, <<Amount>>, <<Bill No>> and <<Items>> are substituted; a null
                        // argument removes its token.
                        strmsg = strmsg.Replace("<<Guest>>", guestname);
                        strmsg = strmsg.Replace("<<Amount>>", Amount);
                        strmsg = strmsg.Replace("<<Bill No>>", BillNo);
                        strmsg = strmsg.Replace("<<Items>>", items);
                        strsmson = dr["SMS_ON"].ToString();
                        strurl = dr["SMS_Gateway"].ToString();
                        bolguest = Convert.ToBoolean(dr["ACT_SMSBillingGuest"]);
                        bolmanagement = Convert.ToBoolean(dr["ACT_SMSBillingManagement"]);
                        // The reader is disposed before the insert below, since the shared
                        // connection cannot run it while the reader is open.
                        dr.Dispose();
                        cmd.Dispose();
                        string strresponse = "";
                        if (bolguest)
                        {
                            // The gateway URL is called only when SMS_ON is "G"; the message is
                            // URL-encoded into #Msg#, while the mobile number is inserted as given
                            // into #ToMobile#.
                            if (strsmson == "G")
                            {
                                strurl = strurl.Replace("#Msg#", System.Web.HttpUtility.UrlEncode(strmsg));
                                strurl = strurl.Replace("#ToMobile#", Mobile);
                                strresponse = GetResponse(strurl);
                            }
                            // The log row is written whenever the guest switch is on, with an
                            // empty response if no request went out. Replies longer than 100
                            // characters are cut to their first 99.
                            if (strresponse.Length > 100) strresponse = strresponse.Substring(0, 99);
                            cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('S',@msg,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "','P',@response,@num)";
                            cmd.Parameters.AddWithValue("@msg", strmsg);
                            cmd.Parameters.AddWithValue("@response", strresponse);
                            cmd.Parameters.AddWithValue("@num", Mobile ?? "");
                            cmd.Connection = conn;
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
                // Dispose can be called repeatedly, so disposing again after the block above
                // already did is harmless.
                dr.Dispose();
                cmd.Dispose();
                //Whats App
                cmd.CommandText = "Select ACT_WHATS,ACT_SMSBillingGuest,ACT_SMSBillingManagement,WHATS_UID,WHATS_PWD,msg_billingGuest from POS_Config";
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (Convert.ToBoolean(dr["ACT_WHATS"]))
                    {
                        // WhatsApp text comes from POS_Config msg_billingGuest, replacing the
                        // template text used for SMS, and then gets the same token substitution.
                        strmsg = dr["msg_billingGuest"].ToString();
                        strmsg = strmsg.Replace("<<Guest>>", guestname);
                        strmsg = strmsg.Replace("<<Amount>>", Amount);
                        strmsg = strmsg.Replace("<<Bill No>>", BillNo);
                        strmsg = strmsg.Replace("<<Items>>", items);
                        bolguest = Convert.ToBoolean(dr["ACT_SMSBillingGuest"]);
                        bolmanagement = Convert.ToBoolean(dr["ACT_SMSBillingManagement"]);
                        dr.Dispose();
                        cmd.Dispose();
                        if (bolguest)
                        {
                            // These rows carry process "U", an empty response and the business
                            // date without time, unlike the direct WhatsApp sends, which log "P"
                            // with local date and time; no message is sent from here.
                            cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W',@msg,'" + objmain.Get_SYSDATE().ToString("yyyy/MM/dd") + "','U','',@num)";
                            cmd.Parameters.AddWithValue("@msg", strmsg);
                            cmd.Parameters.AddWithValue("@num", Mobile ?? "");
                            cmd.Connection = conn;
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                        if (bolmanagement)
                        {
                            // One row per POS_Online_Mst entry with Flag 'B', using its
                            // Description column as the number. The adapter can run because the
                            // earlier reader was already disposed.
                            SqlDataAdapter da = new SqlDataAdapter("Select * from POS_Online_Mst where Flag='B'", conn);
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            foreach (DataRow drmobile in ds.Tables[0].Rows)
                            {
                                cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W',@msg,'" + objmain.Get_SYSDATE().ToString("yyyy/MM/dd") + "','U','',@num)";
                                cmd.Parameters.AddWithValue("@msg", strmsg);
                                cmd.Parameters.AddWithValue("@num", drmobile["Description"].ToString());
                                cmd.Connection = conn;
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                }
                dr.Dispose();
                cmd.Dispose();
                //Email
                cmd.CommandText = "Select ACT_Email,ACT_EmailGuest,ACT_EmailManagement,Email_Subject,Email_BillHeader from POS_Config";
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (Convert.ToBoolean(dr["ACT_Email"]))
                    {
                        // Email goes only to the guest address and only when ACT_EmailGuest is
                        // set; the body is Email_BillHeader and the attachment Doc/Bill.Pdf under
                        // the startup folder, which must exist or sendEmail returns false.
                        string strsubject = dr["Email_Subject"].ToString();
                        string strheader = dr["Email_BillHeader"].ToString();
                        bolguest = Convert.ToBoolean(dr["ACT_EmailGuest"]);
                        dr.Dispose();
                        if (bolguest)
                        {
                            bool bolsent = sendEmail(strsubject, strheader, email, "", Application.StartupPath + "/Doc/Bill.Pdf");
                            if (!bolsent)
                            {
                                MessageBox.Show("Fail to Send Bill", "Failure");
                            }
                        }
                    }
                }
                dr.Dispose();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are shown without a caption; nothing is logged or rethrown.
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// This function is to resize all the controls in touch screen form as per screen width
        /// </summary>
        /// <param name="frm"></param>
        public static void ResizeAllTouchScreen(Form frm)
        {
            // Children are scaled against a fixed 1024 × 768 design: across by the primary screen
            // width / 1024, down by the resized form height / 768. Example: a 1366-wide screen
            // gives about 1.334, so a 300-wide button becomes 400.
            int Designedwidth = 1024;
            int Designedheight = 768;
            frm.Width = Convert.ToInt32(Convert.ToDouble(frm.Width) * (objmain.Get_Mdi_width()) / 1024);
            double tmp;
            double tmp1 = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(frm.Height) * objmain.Get_Mdi_Height() / 746));
            frm.Height = Convert.ToInt32(tmp1);
            // Pinned to the top-left corner instead of centered as in ResizeAll.
            frm.Left = 0;
            frm.Top = 0;
            // The primary screen's full bounds, not its working area or the Mdi size, drive every
            // horizontal ratio below.
            double ScreenWidth = Convert.ToDouble(Screen.PrimaryScreen.Bounds.Width);
            foreach (Control c in frm.Controls)
            {
                if (c is Panel)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * ScreenWidth / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * ScreenWidth / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * ScreenWidth / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * ScreenWidth / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        if (c1 is DataGridView)
                        {
                            DataGridView dgv = (DataGridView)c1;
                            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * ScreenWidth / Designedwidth);
                                dgv.Columns[i].Width = Convert.ToInt32(tmp);
                            }
                        }
                    }
                }
                else if (c is StatusStrip)
                {
                    // Only width and height of the status labels change; the foreach cast throws
                    // InvalidCastException if the strip holds any item that is not a
                    // ToolStripStatusLabel.
                    StatusStrip ststrip = (StatusStrip)c;
                    foreach (ToolStripStatusLabel lbl in ststrip.Items)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(lbl.Width) * ScreenWidth / Designedwidth);
                        lbl.Width = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(lbl.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        lbl.Height = Convert.ToInt32(tmp1);
                    }
                }
                else if (c is TabControl)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * ScreenWidth / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * ScreenWidth / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * ScreenWidth / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * ScreenWidth / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        // Only pages and their direct controls are scaled; unlike ResizeAll, a
                        // TabControl nested inside a TabControl is not walked.
                        if (c1 is TabPage)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * ScreenWidth / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * ScreenWidth / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgv = (DataGridView)c2;
                                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * ScreenWidth / Designedwidth);
                                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (c is GroupBox)
                {
                    // GroupBoxes here get their direct children scaled as well, which ResizeAll
                    // does not do.
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * ScreenWidth / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * ScreenWidth / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * ScreenWidth / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * ScreenWidth / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        if (c1 is DataGridView)
                        {
                            DataGridView dgv = (DataGridView)c1;
                            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * ScreenWidth / Designedwidth);
                                dgv.Columns[i].Width = Convert.ToInt32(tmp);
                            }
                        }
                    }
                }
                else
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * ScreenWidth / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * ScreenWidth / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                }
                // As in ResizeAll, a top-level grid gets its bounds from the else branch and its
                // column widths here.
                if (c is DataGridView)
                {
                    DataGridView dgv = (DataGridView)c;
                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * ScreenWidth / Designedwidth);
                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                    }
                }
            }
        }
        /// <summary>
        /// This function is to resize all the controls in tab page as per its parent
        /// </summary>
        /// <param name="frm"></param>
        public static void ResizeAlltab(TabPage frm)
        {
            // Scales the page's controls from a 1024 × 768 design to the size of the page's
            // parent, not the page itself. Example: a parent 800 wide gives 0.78125, so a 200-wide
            // control becomes 156. A page without a parent throws NullReferenceException.
            int Designedwidth = 1024;
            int Designedheight = 768;
            double tmp;
            double tmp1;
            // A null page does nothing; a page with no controls also does nothing.
            if (frm != null)
            {
                foreach (Control c in frm.Controls)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    if (c is DataGridView)
                    {
                        DataGridView dgv = (DataGridView)c;
                        for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            dgv.Columns[i].Width = Convert.ToInt32(tmp);
                        }
                    }
                    // Panel children get only width and left scaled; their heights and tops stay
                    // as designed.
                    if (c is Panel)
                    {
                        foreach (Control c1 in c.Controls)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Width = Convert.ToInt32(tmp);
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Left = Convert.ToInt32(tmp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This function is to resize all the controls in panel as per its parent
        /// </summary>
        /// <param name="frm"></param>
        public static void ResizeAllPanel(Panel frm)
        {
            // Same scheme as ResizeAlltab for a panel: a 1024 × 768 design scaled to the panel's
            // parent size, and a null panel does nothing.
            int Designedwidth = 1024;
            int Designedheight = 768;
            double tmp;
            double tmp1;
            if (frm != null)
            {
                foreach (Control c in frm.Controls)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    if (c is DataGridView)
                    {
                        DataGridView dgv = (DataGridView)c;
                        for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            dgv.Columns[i].Width = Convert.ToInt32(tmp);
                        }
                    }
                    if (c is Panel)
                    {
                        foreach (Control c1 in c.Controls)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Width = Convert.ToInt32(tmp);
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Left = Convert.ToInt32(tmp);
                        }
                    }
                    // Inside a TabControl, the pages get only width and left scaled, while the
                    // controls on those pages get all four bounds.
                    if (c is TabControl)
                    {
                        foreach (Control c1 in c.Controls)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Width = Convert.ToInt32(tmp);
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Left = Convert.ToInt32(tmp);
                            foreach (Control c2 in c1.Controls)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This function is to resize all the controls in group box as per its parent
        /// </summary>
        /// <param name="frm"></param>
        public static void ResizeAllGroup(GroupBox frm)
        {
            // Same scheme for a group box against its parent's size, with fonts scaled too; a
            // group box whose font is changed also passes the new font to children that inherit
            // it.
            int Designedwidth = 1024;
            int Designedheight = 768;
            double tmp;
            double tmp1;
            if (frm != null)
            {
                foreach (Control c in frm.Controls)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Parent.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    // Each ratio multiplies the font as it stands, unrounded: a parent of 512x768
                    // halves the size.
                    c.Font = new Font(c.Font.Name.ToString(), c.Font.SizeInPoints * (float)(Convert.ToDouble(frm.Parent.Width) / Designedwidth) * (float)(Convert.ToDouble(frm.Parent.Height) / Designedheight));
                    // Grid columns use only the width ratio, as elsewhere.
                    if (c is DataGridView)
                    {
                        DataGridView dgv = (DataGridView)c;
                        for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            dgv.Columns[i].Width = Convert.ToInt32(tmp);
                        }
                    }
                    // Panel and TabPage children get only width and left scaled, one level deep.
                    if (c is Panel)
                    {
                        foreach (Control c1 in c.Controls)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Width = Convert.ToInt32(tmp);
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Left = Convert.ToInt32(tmp);
                        }
                    }
                    else if (c is TabPage)
                    {
                        foreach (Control c1 in c.Controls)
                        {
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Width = Convert.ToInt32(tmp);
                            tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Parent.Width) / Designedwidth);
                            c1.Left = Convert.ToInt32(tmp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This function is to resize all the controls in Mdi form
        /// </summary>
        /// <param name="frm"></param>
        public static void ResizeAllMdi(Form frm)
        {
            // Children use a 1028 × 671 design base, while the form itself scales by Mdi size over
            // 1024 × 746 as in ResizeAll; a form whose new size is 1028 × 671 leaves its children
            // unchanged.
            int Designedwidth = 1028;
            int Designedheight = 671;
            frm.Width = Convert.ToInt32(Convert.ToDouble(frm.Width) * (objmain.Get_Mdi_width()) / 1024);
            double tmp;
            double tmp1 = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(frm.Height) * objmain.Get_Mdi_Height() / 746));
            frm.Height = Convert.ToInt32(tmp1);
            foreach (Control c in frm.Controls)
            {
                // Panels and GroupBoxes get their children scaled, and panels inside them get one
                // more level.
                if (c is Panel || c is GroupBox)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        if (c1 is DataGridView)
                        {
                            DataGridView dgv = (DataGridView)c1;
                            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                dgv.Columns[i].Width = Convert.ToInt32(tmp);
                            }
                        }
                        if (c1 is Panel)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                            }
                        }
                    }
                }
                else if (c is TabControl)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        // Pages and their controls are scaled, plus one level inside panels on
                        // those pages.
                        if (c1 is TabPage)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgv = (DataGridView)c2;
                                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                                    }
                                }
                                if (c2 is Panel)
                                {
                                    foreach (Control c3 in c2.Controls)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Width = Convert.ToInt32(tmp);
                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Left = Convert.ToInt32(tmp);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Height = Convert.ToInt32(tmp1);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Top = Convert.ToInt32(tmp1);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                }
                if (c is DataGridView)
                {
                    DataGridView dgv = (DataGridView)c;
                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                    }
                }
            }
        }
        /// <summary>
        /// This function is to resize all the controls in POS Mdi form
        /// </summary>
        /// <param name="frm"></param>
        public static void ResizeAllMdipos(Form frm)
        {
            // Same scheme as ResizeAllMdi with a 1024 × 580 design base. Example: a form resized
            // to 1280 × 725 scales children by 1.25 across and 1.25 down.
            int Designedwidth = 1024;
            int Designedheight = 580;
            frm.Width = Convert.ToInt32(Convert.ToDouble(frm.Width) * (objmain.Get_Mdi_width()) / 1024);
            double tmp;
            double tmp1 = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(frm.Height) * objmain.Get_Mdi_Height() / 746));
            frm.Height = Convert.ToInt32(tmp1);
            foreach (Control c in frm.Controls)
            {
                if (c is Panel || c is GroupBox)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        if (c1 is DataGridView)
                        {
                            DataGridView dgv = (DataGridView)c1;
                            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                dgv.Columns[i].Width = Convert.ToInt32(tmp);
                            }
                        }
                        if (c1 is Panel)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                            }
                        }
                    }
                }
                else if (c is TabControl)
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                    foreach (Control c1 in c.Controls)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Width = Convert.ToInt32(tmp);
                        tmp = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                        c1.Left = Convert.ToInt32(tmp);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Height = Convert.ToInt32(tmp1);
                        tmp1 = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                        c1.Top = Convert.ToInt32(tmp1);
                        if (c1 is TabPage)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Width = Convert.ToInt32(tmp);
                                tmp = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                c2.Left = Convert.ToInt32(tmp);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Height = Convert.ToInt32(tmp1);
                                tmp1 = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                c2.Top = Convert.ToInt32(tmp1);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgv = (DataGridView)c2;
                                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                                    }
                                }
                                if (c2 is Panel)
                                {
                                    foreach (Control c3 in c2.Controls)
                                    {
                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Width = Convert.ToInt32(tmp);
                                        tmp = Convert.ToInt32(Convert.ToDouble(c3.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                                        c3.Left = Convert.ToInt32(tmp);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Height = Convert.ToInt32(tmp1);
                                        tmp1 = Convert.ToInt32(Convert.ToDouble(c3.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                                        c3.Top = Convert.ToInt32(tmp1);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Width = Convert.ToInt32(tmp);
                    tmp = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / Designedwidth);
                    c.Left = Convert.ToInt32(tmp);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Height = Convert.ToInt32(tmp1);
                    tmp1 = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / Designedheight);
                    c.Top = Convert.ToInt32(tmp1);
                }
                if (c is DataGridView)
                {
                    DataGridView dgv = (DataGridView)c;
                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                    {
                        tmp = Convert.ToInt32(Convert.ToDouble(dgv.Columns[i].Width) * Convert.ToDouble(frm.Width) / Designedwidth);
                        dgv.Columns[i].Width = Convert.ToInt32(tmp);
                    }
                }
            }
        }
        /// <summary>
        /// This function draws a red rectangle on the panel
        /// </summary>
        public static void drawrectanglePanel(Panel pnl, int x, int y, int width, int height)
        {
            // Draws once on the panel's current surface; the panel's next repaint erases it, so it
            // shows only until the panel is invalidated. The using blocks dispose the Graphics and
            // the Pen.
            using (Graphics g = pnl.CreateGraphics())
            using (Pen pen = new Pen(Color.Red, 2f))
                g.DrawRectangle(pen, x, y, width, height);
        }
        /// <summary>
        /// This function is to insert the transaction log
        /// </summary>
        public static void InsertTransactionLog(string Trn, string remark, string reason, string refno, string mod, string transtype)
        {
            try
            {
                // The timestamp is the local clock to the second, written into the SQL text; every
                // other value is a parameter, with null sent as empty text. Failures show a
                // message box and are not rethrown, so the caller carries on without the log row.
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values(@ipadd,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "',@uid,@trn,@remark,@reason,@refno,@mod,@transtype)";
                cmd.Parameters.AddWithValue("@ipadd", objmain.Get_IPADD() ?? "");
                cmd.Parameters.AddWithValue("@uid", objmain.GetUID() ?? "");
                cmd.Parameters.AddWithValue("@trn", Trn ?? "");
                cmd.Parameters.AddWithValue("@remark", remark ?? "");
                cmd.Parameters.AddWithValue("@reason", reason ?? "");
                cmd.Parameters.AddWithValue("@refno", refno ?? "");
                cmd.Parameters.AddWithValue("@mod", mod ?? "");
                cmd.Parameters.AddWithValue("@transtype", transtype ?? "");
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        /// <summary>
        /// Find UOM Description from the Code
        /// </summary>
        public static string finduomdesc(string uomcode)
        {
            // Description for a UOM ID; the last matching row wins and no match returns the empty
            // string.
            string str = "";
            DataSet ds = GetDataset("select UOM_DESC from POS_UOM_MST where ID=@uomcode ", "tbl", new SqlParameter("@uomcode", uomcode ?? ""));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                str = dr["UOM_DESC"].ToString();
            }
            return str;
        }
        /// <summary>
        /// Find UOM ID from the Description
        /// </summary>
        public static string finduomID(string uomcode)
        {
            // Reverse lookup of finduomdesc, returning the ID as text; the last matching row wins
            // and no match returns "".
            string str = "";
            DataSet ds = GetDataset("select ID from POS_UOM_MST where UOM_DESC=@uomdesc ", "tbl", new SqlParameter("@uomdesc", uomcode ?? ""));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                str = dr["ID"].ToString();
            }
            return str;
        }
        /// <summary>
        /// This function is to insert the error log
        /// </summary>
        public static void InsertErrorLog(string remark, string error)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                // @remark+@version concatenates in SQL with no separator, so the stored remark is
                // the caller's text followed directly by Application.ProductVersion.
                cmd.CommandText = "Insert into POS_Error_Detail(IPADD,DT,Remark,Error) values(@ipadd,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "',@remark+@version,@error)";
                cmd.Parameters.AddWithValue("@ipadd", objmain.Get_IPADD() ?? "");
                cmd.Parameters.AddWithValue("@remark", remark ?? "");
                cmd.Parameters.AddWithValue("@version", Application.ProductVersion ?? "");
                cmd.Parameters.AddWithValue("@error", error ?? "");
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A failed insert is reported by message box only; nothing is rethrown.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        /// <summary>
        /// This function is to send email using the smtp settings in POS_Config
        /// </summary>
        public static bool sendEmail(string subject, string mailtext, string tomail, string ccmail, string attpath)
        {
            try
            {
                // SMTP host, sender address, port and password come from the first POS_Config row;
                // with no row they stay empty, Convert.ToInt32 of the empty port throws, and the
                // method returns false.
                string strsmtp = "";
                string strfrom = "";
                string strport = "";
                string strpassword = "";
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "Select * from POS_Config";
                cmd.Connection = conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    strsmtp = dr["Smtp_Server"].ToString();
                    strfrom = dr["Email"].ToString();
                    strport = dr["port"].ToString();
                    strpassword = dr["password"].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
                System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                smtp.Port = Convert.ToInt32(strport);
                smtp.Host = strsmtp;
                // SSL is always enabled and Timeout is in milliseconds, so Send gives up after 10
                // seconds.
                smtp.EnableSsl = true;
                smtp.Timeout = 10000;
                smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtp.UseDefaultCredentials = false;
                // The sender address doubles as the SMTP login name, with the stored password.
                smtp.Credentials = new NetworkCredential(strfrom, strpassword);
                using (System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress(strfrom), new System.Net.Mail.MailAddress(tomail)))
                using (mail.Attachments) // Mono's MailMessage.Dispose leaves its attachments' files open.
                {
                // Empty ccmail and attpath skip the copy and the attachment; a null value is not
                // equal to "" and reaches MailAddress or Attachment, which throw, so false is
                // returned.
                if (ccmail != "") mail.CC.Add(new System.Net.Mail.MailAddress(ccmail));
                if (attpath != "")
                {
                    System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(attpath);
                    mail.Attachments.Add(attachment);
                }
                mail.BodyEncoding = Encoding.UTF8;
                // Requests a delivery-status notice only on failure; the body is UTF-8 HTML, so
                // mailtext is interpreted as markup.
                mail.DeliveryNotificationOptions = System.Net.Mail.DeliveryNotificationOptions.OnFailure;
                mail.Subject = subject;
                mail.Body = mailtext;
                mail.IsBodyHtml = true;
                smtp.Send(mail);
                }
                return true;
            }
            catch
            {
                // Every failure, from configuration parsing to SMTP errors, returns false with no
                // detail.
                return false;
            }
        }
        /// <summary>
        /// This function returns the date of the database server
        /// </summary>
        public static DateTime GetServerDate()
        {
            // Calls stored procedure GetServerDate and returns its @ServerDate output, so the time
            // comes from the database server rather than this machine. conn must be open, and a
            // NULL output makes Convert.ToDateTime throw InvalidCastException.
            SqlCommand cmd = new SqlCommand("GetServerDate", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            SqlParameter prmServerDate = new SqlParameter("@ServerDate", SqlDbType.DateTime);
            prmServerDate.Size = 10;
            prmServerDate.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(prmServerDate);
            cmd.ExecuteNonQuery();
            return Convert.ToDateTime(prmServerDate.Value);
        }
        /// <summary>
        /// Find UOM ID as integer from the Description
        /// </summary>
        public static int GetUomCode(string uomdesc)
        {
            // Integer ID for a UOM description; 0 when none matches, the last row when several do.
            int uomcode = 0;
            DataSet ds = GetDataset("select ID from POS_UOM_MST where UOM_Desc=@uomdesc", "tbl", new SqlParameter("@uomdesc", uomdesc ?? ""));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                uomcode = Convert.ToInt32(dr[0]);
            }
            return uomcode;
        }
        /// <summary>
        /// This function is to get the rate of inventory item as per Issue Price setting
        /// </summary>
        /// <param name="itemcode">Item Code</param>
        /// <param name="dt">Date for which rate required</param>
        /// <param name="store">Store Code</param>
        /// <returns>Item Rate</returns>
        public static double getinvitemrate(string itemcode, DateTime dt, string store)
        {
            // Uses the IssuePrice field to choose the rule; the overload below takes the rule as
            // an argument instead.
            double rate = 0;
            // "C" and "F" both read Cost from the item master row, the last row if several match.
            if (IssuePrice == "C" || IssuePrice == "F")
            {
                DataSet ds = GetDataset("Select * from POS_INV_Item_Mst where ID=@itemcode", "tbl", new SqlParameter("@itemcode", itemcode ?? ""));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    rate = Convert.ToDouble(dr["Cost"]);
                }
            }
            else if (IssuePrice == "L")
            {
                // Newest MR or PU transaction by AUTO_ID for the item, across all stores and
                // dates; no rows leaves 0.
                DataSet ds = GetDataset("select top 1 * from POS_INV_ITEM_TRN where code=@itemcode and TRN_TYPE in('MR','PU') order by AUTO_ID desc", "tbl", new SqlParameter("@itemcode", itemcode ?? ""));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    rate = Convert.ToDouble(dr["Rate"]);
                }
            }
            else if (IssuePrice == "A")
            {
                // Weighted average of the opening balance and MR/PU receipts up to dt. Example:
                // opening 10 at 4 (40) plus receipts 30 worth 150 → 190 / 40 = 4.75. Issues are
                // not subtracted here, unlike getaverageprice.
                double qoh = 0;
                double itemvalue = 0;
                DataSet ds = GetDataset("select * from POS_INV_ITEM_QOH where code=@itemcode and S_Code=@store", "tbl",
                    new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["OP_BAL"].ToString() != "")
                        qoh = Convert.ToDouble(dr["OP_Bal"]);
                    if (dr["OP_BAL"].ToString() != "" && dr["OP_Rate"].ToString() != "")
                        itemvalue = itemvalue + (Convert.ToDouble(dr["OP_BAL"]) * Convert.ToDouble(dr["OP_Rate"]));
                }
                // Receipt value nets each row's discount percentage; NULL sums from no rows are
                // skipped.
                DataSet ds1 = GetDataset("select sum(qty) as qty,sum(qty*rate-qty*rate*Disc/100) as amt from POS_INV_Item_Trn where code=@itemcode and S_Code=@store and Dt<='" + dt.ToString("yyyy/MM/dd") + "' and TRN_TYPE in('MR','PU')", "trn",
                    new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    if (dr["qty"].ToString() != "")
                        qoh = qoh + Convert.ToDouble(dr["qty"]);
                    if (dr["amt"].ToString() != "")
                        itemvalue = itemvalue + Convert.ToDouble(dr["amt"]);
                }
                // A zero quantity leaves the rate at 0 rather than dividing by zero.
                if (qoh != 0)
                    rate = itemvalue / qoh;
            }
            return rate;
        }
        /// <summary>
        /// This function is to get the rate of inventory item as per Price Type
        /// </summary>
        /// <param name="itemcode">Item Code</param>
        /// <param name="dt">Date for which rate required</param>
        /// <param name="store">Store Code</param>
        /// <param name="PriceType">C-Cost,L-Last Purchase,A-Average</param>
        /// <returns>Item Rate</returns>
        public static double getinvitemrate(string itemcode, DateTime dt, string store, string PriceType)
        {
            // Same rules as the overload above, picked by PriceType; only "C", "L" and "A" are
            // recognized, so any other value, including "F", returns 0.
            double rate = 0;
            if (PriceType == "C")
            {
                DataSet ds = GetDataset("Select * from POS_INV_Item_Mst where ID=@itemcode", "tbl", new SqlParameter("@itemcode", itemcode ?? ""));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    rate = Convert.ToDouble(dr["Cost"]);
                }
            }
            else if (PriceType == "L")
            {
                DataSet ds = GetDataset("select top 1 * from POS_INV_ITEM_TRN where code=@itemcode and TRN_TYPE in('MR','PU') order by AUTO_ID desc", "tbl", new SqlParameter("@itemcode", itemcode ?? ""));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    rate = Convert.ToDouble(dr["Rate"]);
                }
            }
            else if (PriceType == "A")
            {
                double qoh = 0;
                double itemvalue = 0;
                // Same average as the "A" rule above: opening balance plus MR/PU receipts up to
                // dt, divided by their total quantity.
                DataSet ds = GetDataset("select * from POS_INV_ITEM_QOH where code=@itemcode and S_Code=@store", "tbl",
                    new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["OP_BAL"].ToString() != "")
                        qoh = Convert.ToDouble(dr["OP_Bal"]);
                    if (dr["OP_BAL"].ToString() != "" && dr["OP_Rate"].ToString() != "")
                        itemvalue = itemvalue + (Convert.ToDouble(dr["OP_BAL"]) * Convert.ToDouble(dr["OP_Rate"]));
                }
                DataSet ds1 = GetDataset("select sum(qty) as qty,sum(qty*rate-qty*rate*Disc/100) as amt from POS_INV_Item_Trn where code=@itemcode and S_Code=@store and Dt<='" + dt.ToString("yyyy/MM/dd") + "' and TRN_TYPE in('MR','PU')", "trn",
                    new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    if (dr["qty"].ToString() != "")
                        qoh = qoh + Convert.ToDouble(dr["qty"]);
                    if (dr["amt"].ToString() != "")
                        itemvalue = itemvalue + Convert.ToDouble(dr["amt"]);
                }
                if (qoh != 0)
                    rate = itemvalue / qoh;
            }
            return rate;
        }
        /// <summary>
        /// Find Movement QOH Since last Physical stock entry till provided date
        /// </summary>
        /// <param name="itemcode">Item Code For Which QOH Required</param>
        /// <param name="store">Store Code</param>
        /// <param name="dt">Date till which QOH Required</param>
        /// <returns>QOH</returns>
        public static double findQOH(string itemcode, string store, DateTime dt)
        {
            try
            {
                // Quantity on hand at dt: opening balance + inward types (SP, MI, RE, TR, HR, GR)
                // − outward types (IE, MD, CO, SW, ST, SA, PR, HI, HT), each summed up to dt.
                // Example: opening 50, inward 30, outward 20 → 60.
                double rqty = 0, opqoh = 0, iqty = 0, oqty = 0, iamt = 0, oamt = 0;

                // find opening balance qty of the item in the store
                DataSet ds = GetDataset("Select OP_BAL from POS_inv_item_Qoh where ID=@itemcode and S_Code=@store", "tbl",
                    new SqlParameter("@itemcode", itemcode ?? ""), new SqlParameter("@store", store ?? ""));
                // The opening balance row is found by ID and S_Code; NULL OP_BAL counts as 0.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["OP_BAL"].ToString() != "")
                        opqoh = Convert.ToDouble(dr["OP_BAL"]);
                }


                DataSet ds1 = GetDataset("Select sum(qty),sum(qty*rate) from POS_INV_ITEM_TRN where s_code=@store  and code=@itemcode and DT<='" + dt.ToString("yyyy/MM/dd") + "' and TRN_TYPE in('SP','MI','RE','TR','HR','GR')", "tbl",
                    new SqlParameter("@store", store ?? ""), new SqlParameter("@itemcode", itemcode ?? ""));
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    // A NULL sum from no rows leaves the quantity at 0.
                    if (dr[0].ToString() != "")
                    {
                        iqty = Convert.ToDouble(dr[0]);
                        iamt = Convert.ToDouble(dr[1]);
                    }
                }
                DataSet ds2 = GetDataset("select sum(qty),sum(qty*rate) from POS_INV_ITEM_TRN where s_code=@store  and code=@itemcode  and DT<='" + dt.ToString("yyyy/MM/dd") + "' and TRN_TYPE in('IE','MD','CO','SW','ST','SA','PR','HI','HT')", "tbl",
                    new SqlParameter("@store", store ?? ""), new SqlParameter("@itemcode", itemcode ?? ""));
                foreach (DataRow dr in ds2.Tables[0].Rows)
                {
                    if (dr[0].ToString() != "")
                    {
                        oqty = Convert.ToDouble(dr[0]);
                        oamt = Convert.ToDouble(dr[1]);
                    }
                }

                // A type code outside both lists is ignored, so adding a new transaction type
                // needs it placed in one of the two lists.
                rqty = opqoh + iqty - oqty;
                return rqty;
            }
            catch (Exception ex)
            {
                // On error it shows the message and returns 0, which a caller cannot tell apart
                // from empty stock.
                MessageBox.Show(ex.Message.ToString(), "Error");
                return 0;

            }
        }
        public static double findQOHTrn(string itemcode, string store, SqlTransaction trn)
        {
            try
            {
                // Same opening-plus-inward-minus-outward formula with no date limit and its own
                // type lists, run inside trn so it sees rows that transaction has written but not
                // yet committed.
                double rqty = 0;
                SqlCommand cmd = new SqlCommand();
                DataSet ds1 = new DataSet();

                double igqty = 0;
                double igamt = 0;
                double isqty = 0;
                double isamt = 0;

                double opqoh = 0;

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter("select * from POS_INV_ITEM_QOH where S_code=@store and ID=@itemcode", conn);
                da.SelectCommand.Parameters.AddWithValue("@store", store ?? "");
                da.SelectCommand.Parameters.AddWithValue("@itemcode", itemcode ?? "");
                // A command on a connection with a pending local transaction must carry that
                // transaction or executing throws InvalidOperationException; each adapter here is
                // given trn for that reason.
                da.SelectCommand.Transaction = trn;
                da.Fill(ds);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["Op_bal"].ToString() != "")
                        opqoh = Convert.ToDouble(dr["Op_bal"]);
                }

                SqlDataAdapter da1 = new SqlDataAdapter("Select sum(qty),sum(qty*rate) from POS_INV_ITEM_TRN where s_code=@store  and code=@itemcode  and TRN_TYPE in('GR','MI','RE','TR','HR','SP')", conn);
                da1.SelectCommand.Parameters.AddWithValue("@store", store ?? "");
                da1.SelectCommand.Parameters.AddWithValue("@itemcode", itemcode ?? "");
                da1.SelectCommand.Transaction = trn;
                da1.Fill(ds1);
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    if (dr[0].ToString() != "")
                    {
                        igqty = Convert.ToDouble(dr[0]);
                        igamt = Convert.ToDouble(dr[1]);
                    }
                }

                ds1.Clear();

                DataSet ds2 = new DataSet();
                SqlDataAdapter da2 = new SqlDataAdapter("select sum(qty),sum(qty*rate) from POS_INV_ITEM_TRN where s_code=@store  and code=@itemcode   and TRN_TYPE in('IE','MD','CO','SW','TE','SA','SR','HI','HT')", conn);
                da2.SelectCommand.Parameters.AddWithValue("@store", store ?? "");
                da2.SelectCommand.Parameters.AddWithValue("@itemcode", itemcode ?? "");
                da2.SelectCommand.Transaction = trn;
                da2.Fill(ds2);
                foreach (DataRow dr in ds2.Tables[0].Rows)
                {
                    if (dr[0].ToString() != "")
                    {
                        isqty = Convert.ToDouble(dr[0]);
                        isamt = Convert.ToDouble(dr[1]);
                    }
                }
                ds2.Clear();
                // Example: opening 20, inward 15, outward 5 → 30. Errors show a message box and
                // return 0.
                rqty = opqoh + igqty - isqty;

                return rqty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return 0;

            }
        }
        /// <summary>
        /// This function calculates the Qoh of a item as on date
        /// </summary>
        /// <param name="itemcode">Item Code for which qoh to be calculated</param>
        /// <param name="store">Store Code</param>
        /// <param name="dt">Date as for which qoh to be caluculated</param>
        /// <param name="dblvalue">Output parameter which gives value of inward less outward stock</param>
        /// <returns>Qoh As on date as Double Variable</returns>
        public static double findQOHAsOnDate(string itemcode, string store, DateTime dt, out double dblvalue)
        {
            try
            {
                // Quantity on hand as of dt, plus the net value of movements through the out
                // parameter; the inward and outward type lists differ from those of findQOH.
                double rqty = 0;

                double igqty = 0;
                double igamt = 0;
                double isqty = 0;
                double isamt = 0;
                SqlCommand cmd = new SqlCommand();
                DataSet ds1 = new DataSet();
                //Find the opening balance of qty
                double opqoh = 0;
                // The opening balance row is matched by ID and S_Code; NULL Op_bal counts as 0.
                DataSet ds = GetDataset("select * from POS_INV_ITEM_QOH where S_code=@store and ID=@itemcode", "tbl",
                    new SqlParameter("@store", store ?? ""), new SqlParameter("@itemcode", itemcode ?? ""));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["Op_bal"].ToString() != "")
                        opqoh = Convert.ToDouble(dr["Op_bal"]);
                }
                //Find as on date balance on inward stock
                SqlDataAdapter da1 = new SqlDataAdapter("Select sum(qty),sum(qty*rate) from POS_INV_ITEM_TRN where s_code=@store  and code=@itemcode and dt<='" + dt.ToString("yyyy/MM/dd") + "' and TRN_TYPE in('MR','PI','RE','TR','HR','PU')", conn);
                // Inward types MR, PI, RE, TR, HR, PU up to dt; quantity and qty × rate are summed
                // without any discount.
                da1.SelectCommand.Parameters.AddWithValue("@store", store ?? "");
                da1.SelectCommand.Parameters.AddWithValue("@itemcode", itemcode ?? "");
                da1.Fill(ds1);
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    if (dr[0].ToString() != "")
                    {
                        igqty = Convert.ToDouble(dr[0]);
                        igamt = Convert.ToDouble(dr[1]);
                    }
                }
                ds1.Clear();
                DataSet ds2 = new DataSet();
                // Outward types IE, PD, CO, WE, TE, SA, PR, HI, HT up to dt, summed the same way.
                SqlDataAdapter da2 = new SqlDataAdapter("select sum(qty),sum(qty*rate) from POS_INV_ITEM_TRN where s_code=@store  and code=@itemcode and dt<='" + dt.ToString("yyyy/MM/dd") + "'  and TRN_TYPE in('IE','PD','CO','WE','TE','SA','PR','HI','HT')", conn);
                da2.SelectCommand.Parameters.AddWithValue("@store", store ?? "");
                da2.SelectCommand.Parameters.AddWithValue("@itemcode", itemcode ?? "");
                da2.Fill(ds2);
                foreach (DataRow dr in ds2.Tables[0].Rows)
                {
                    if (dr[0].ToString() != "")
                    {
                        isqty = Convert.ToDouble(dr[0]);
                        isamt = Convert.ToDouble(dr[1]);
                    }
                }
                ds2.Clear();
                // dblvalue is inward value minus outward value; the opening balance adds quantity
                // but no value. Example: inward 40 at 5 (200), outward 10 at 5 (50) → dblvalue
                // 150, quantity opening + 30.
                dblvalue = igamt - isamt;
                rqty = opqoh + igqty - isqty;
                return rqty;
            }
            catch (Exception ex)
            {
                // The out parameter must be assigned on every path, so the error path sets it to 0
                // before returning 0.
                dblvalue = 0;
                MessageBox.Show(ex.Message.ToString(), "Error");
                return 0;

            }
        }
        /// <summary>
        /// This function is to find the inventory item name from item code
        /// </summary>
        /// <param name="stritemcode">Item Code for which item needed </param>
        /// <param name="uom">Uom of the item</param>
        /// <returns></returns>
        public static string FindInventoryItemName(string stritemcode, out int uom)
        {
            // Name and main unit for an inventory item ID; the name stays empty and uom stays 1
            // when the item is not found.
            string stritemname = "";
            uom = 1;
            SqlCommand cmd1 = new SqlCommand();
            cmd1.CommandText = "select Name,Main_Unit from POS_INV_ITEM_MST where ID=@itemcode";
            cmd1.Parameters.AddWithValue("@itemcode", stritemcode ?? "");
            cmd1.Connection = conn;
            SqlDataReader dr = cmd1.ExecuteReader();
            if (dr.Read())
            {
                stritemname = dr["Name"].ToString();
                // A NULL Main_Unit makes Convert.ToInt32 throw InvalidCastException, which reaches
                // the caller.
                uom = Convert.ToInt32(dr["Main_Unit"]);
            }
            dr.Dispose();
            cmd1.Dispose();
            return stritemname;
        }
        /// <summary>
        /// The only instance member, so it needs a global object. Returns the tax for strTaxNo in
        /// structure strTaxStruCode: TaxOn "Val" takes factor percent of the item amount, "Disc" of
        /// amount minus discount, and any other value recurses to the tax named by the row's taxNo
        /// and takes factor percent of that tax. Example: 1000 less 100 discount at 10 on Disc →
        /// 90; 5% of that tax → 4.5.
        /// </summary>
        internal double dblRecTaxSecondStep(string strTaxNo, string strTaxStruCode, double dblItemAmt, double dblDiscAmt, string strTaxCode)
        {
            SqlDataAdapter da = new SqlDataAdapter("select * from POS_taxstrutrn where TaxSrNo=@taxno and taxstrucode=@taxstrucode", conn);
            da.SelectCommand.Parameters.AddWithValue("@taxno", strTaxNo ?? "");
            da.SelectCommand.Parameters.AddWithValue("@taxstrucode", strTaxStruCode ?? "");
            double taxamt = 0;
            DataSet ds = new DataSet();
            da.Fill(ds, "TaxStru");
            // With several rows the last one sets taxamt; no rows returns 0. A chain of taxNo
            // references that loops back never ends and overflows the stack.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["TaxOn"].ToString() == "Val")
                { taxamt = dblItemAmt * Convert.ToDouble(dr["factor"].ToString()) / 100; }
                else if (dr["TaxOn"].ToString() == "Disc")
                { taxamt = (dblItemAmt - dblDiscAmt) * Convert.ToDouble(dr["factor"].ToString()) / 100; }
                else
                {
                    taxamt = (dblRecTaxSecondStep(dr["taxNo"].ToString(), strTaxStruCode, dblItemAmt, dblDiscAmt, strTaxCode) * Convert.ToDouble(dr["factor"].ToString()) / 100);
                }
            }
            ds.Dispose();
            da.Dispose();
            return taxamt;
        }

        //find whether a form with this name is already open
        public static bool CheckOpened(string name)
        {
            // Compares Form.Name, not the caption, exactly and case-sensitively against every open
            // form.
            FormCollection fc = Application.OpenForms;

            foreach (Form frm in fc)
            {
                //iterate through
                if (frm.Name == name)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Find UOM code from Description in POS_UOM_MST
        /// </summary>
        /// <param name="uomdesc">UOM Description</param>
        /// <returns>UOMCode</returns>
        public static string GetUOMCode(string UOMDesc)
        {
            // UOM ID as text for a description from the first matching row; "" when none matches.
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select ID from POS_UOM_MST where UOM_DESC=@uomdesc";
            cmd.Parameters.AddWithValue("@uomdesc", UOMDesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["ID"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// Find UOM Description from the Code in POS_UOM_MST
        /// </summary>
        /// <param name="uomid">Uom Code in POS_UOM_MST</param>
        /// <returns>Uom Description</returns>
        public static string GetUOMDesc(string uomid)
        {
            // UOM description for an ID from the first matching row; "" when none matches.
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select UOM_DESC from POS_UOM_MST where ID=@uomid";
            cmd.Parameters.AddWithValue("@uomid", uomid ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["UOM_DESC"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }

        public static string GetNextRefNo(string strStore, string trnType)
        {
            // Reads Ref_no for the store and transaction type from POS_INV_REF and rebuilds it as
            // prefix plus numeric part, zero-padded to its original width, using the same split as
            // GenNextNumber. No row or an empty value returns "".
            try
            {
                string str = "";
                string strLastCode;
                int i;
                string strLastref = "";
                string numberStr, strQuotNo;
                int j = 0;
                SqlCommand cmd1 = new SqlCommand();
                cmd1.CommandText = "select * from POS_INV_REF where s_Code=@store and TRN_TYPE=@trntype";
                cmd1.Parameters.AddWithValue("@store", strStore ?? "");
                cmd1.Parameters.AddWithValue("@trntype", trnType ?? "");
                cmd1.Connection = conn;
                SqlDataReader dr = cmd1.ExecuteReader();
                if (dr.Read())
                {
                    strLastref = dr["Ref_no"].ToString();
                }
                dr.Dispose();
                cmd1.Dispose();
                if (strLastref == "") return "";
                strLastCode = strLastref;

                numberStr = strLastCode;
                int result;
                // First digit marks the end of the prefix; a string with no digit or a non-digit
                // after the first digit makes the conversion below throw, and the catch returns
                // "".
                for (i = 0; i <= numberStr.Length - 1; i++)
                {
                    if (int.TryParse(numberStr.Substring(i, 1), out result))
                    {
                        j = i;
                        break;
                    }
                }
                if (j > 0)
                {
                    str = numberStr.Substring(0, j);
                }
                strQuotNo = "";
                for (i = j; i <= numberStr.Length; i++)
                {
                    strQuotNo = strQuotNo + "0";
                }
                string strQuotNo1 = Convert.ToInt32(numberStr.Substring(j)).ToString();
                if (strQuotNo.Length > strQuotNo1.Length)
                {
                    strQuotNo1 = strQuotNo1.PadLeft(strQuotNo.Length-1, '0');
                }
                str = str + strQuotNo1;
                return str;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// This function is to find Kitchen Code from Kitchen Desription
        /// </summary>
        /// <param name="kitdesc">Description of Kitchen</param>
        /// <returns>Kitchen Code</returns>
        public static string GetKitchenCode(string kitdesc)
        {
            // Kitchen code for a description from the first matching row; "" when none matches.
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select Kit_Code from POS_KIT_MST where KIT_DESC=@kitdesc";
            cmd.Parameters.AddWithValue("@kitdesc", kitdesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["Kit_Code"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Kitchen Description from Kitchen Code
        /// </summary>
        /// <param name="kitCode">Kitchen Code</param>
        /// <returns>Kitchen Description</returns>
        public static string GetKitchenDescription(string kitdesc)
        {
            // Despite the parameter name, the value is matched against KIT_Code and the
            // description is returned; "" when none matches.
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select Kit_Desc from POS_KIT_MST where KIT_Code=@kitcode";
            cmd.Parameters.AddWithValue("@kitcode", kitdesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["Kit_Desc"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Category Code from Category Desription
        /// </summary>
        /// <param name="catdesc">Description of Category</param>
        /// <returns>Category Code</returns>
        public static string GetCatCode(string catdesc)
        {
            // Category code for a description; column names match case-insensitively in the
            // reader, so "cat_Code" reads Cat_Code.
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select Cat_Code from POS_CAT_MST where CAT_DESC=@catdesc";
            cmd.Parameters.AddWithValue("@catdesc", catdesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["cat_Code"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Category Description from Category Code
        /// </summary>
        /// <param name="catCode">Category Code</param>
        /// <returns>Category Description</returns>
        public static string GetCatDesc(string catCode)
        {
            // Category description for a code from the first matching row; "" when none matches.
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select Cat_desc from POS_CAT_MST where CAT_code=@catcode";
            cmd.Parameters.AddWithValue("@catcode", catCode ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["Cat_desc"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Grp Code from Grp Desription
        /// </summary>
        /// <param name="grpDesc">Description of Min Category</param>
        /// <returns>Min Category Code</returns>
        public static string GetGroupCode(string grpDesc)
        {
            string strcode = "";
            // Opens its own connection from the same connection string instead of using conn, so
            // it works whether conn is open or busy with a reader; Dispose closes it before
            // returning.
            SqlConnection conn1 = new SqlConnection();
            conn1.ConnectionString = objmain.Get_ConnectionString();
            conn1.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select grp_code from POS_GROUP_MST where grp_Desc=@grpdesc";
            cmd.Parameters.AddWithValue("@grpdesc", grpDesc ?? "");
            cmd.Connection = conn1;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["grp_code"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            conn1.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Min category Description from Min Category Code
        /// </summary>
        /// <param name="grpcode">Min Category Code</param>
        /// <returns>Min Category Description</returns>
        public static string GetGroupdesc(string grpcode)
        {
            // Group description for a code on the shared conn; "" when none matches.
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select grp_desc from POS_GROUP_MST where grp_code=@grpcode";
            cmd.Parameters.AddWithValue("@grpcode", grpcode ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr["grp_desc"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Pos Code from Pos Description & property_id
        /// </summary>
        /// <param name="posdesc">Pos Description</param>
        /// <param name="propertyid">Property Id</param>
        /// <returns>PosCode</returns>
        public static string getPosCode(string posdesc, int propertyid)
        {
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            // propertyid is an int, so writing it into the SQL text gives plain digits; the
            // description is bound as a parameter.
            cmd.CommandText = "Select ID from POS_pos_Mst where pos_desc=@posdesc and property_Id=" + propertyid.ToString() + "";
            cmd.Parameters.AddWithValue("@posdesc", posdesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr[0].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Store Code from Store Name & property_id
        /// </summary>
        /// <param name="posdesc">Store Name</param>
        /// <param name="propertyid">Property Id</param>
        /// <returns>PosCode</returns>
        public static string getStoreCode(string posdesc, int propertyid)
        {
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            // Store code from POS_STORE_MST for a store name within the given property; "" when
            // none matches.
            cmd.CommandText = "Select S_CODE from POS_STORE_MST where s_name=@storename and property_Id=" + propertyid.ToString() + "";
            cmd.Parameters.AddWithValue("@storename", posdesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr[0].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Description of Tax Structure from Tax Structure ID
        /// </summary>
        /// <param name="ID">Tax Structure ID in POS_Taxstru</param>
        /// <returns>Tax Structure Name</returns>
        public static string getTaxStruDesc(string ID)
        {
            string strcode = "";
            SqlCommand cmd = new SqlCommand();
            // Tax-structure name for an ID from the first matching row; "" when none matches.
            cmd.CommandText = "Select TaxStruName from POS_Taxstru where ID=@id";
            cmd.Parameters.AddWithValue("@id", ID ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = dr[0].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to find Tax Structure ID from Tax Structure Name
        /// </summary>
        /// <param name="TaxCode">TaxStructure Name</param>
        /// <returns>TaxStructure ID in POS_Taxstru</returns>
        public static int getTaxStruCode(string TaxCode)
        {
            // Returns 0 when no structure has that name; a non-numeric ID value makes
            // Convert.ToInt32 throw.
            int strcode = 0;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select ID from POS_Taxstru where TaxStruName=@taxstruname";
            cmd.Parameters.AddWithValue("@taxstruname", TaxCode ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strcode = Convert.ToInt32(dr[0].ToString());
            }
            dr.Dispose();
            cmd.Dispose();
            return strcode;
        }
        /// <summary>
        /// This function is to Do The UOM Conversion
        /// </summary>
        /// <param name="FromUOM">From UOM Code</param>
        /// <param name="ToUOM">To UOM Code</param>
        /// <param name="qty">Quantity which needs to be converted</param>
        /// <returns></returns>
        public static double UOM_Conversion(string FromUOM, string ToUOM, double qty)
        {
            // FromUOM and ToUOM must not be null, as ToUpper is called on both; equal codes,
            // ignoring case, return qty unchanged without a query.
            double QtyConverted = 0, convfromr = 0, convtor = 0;
            if (FromUOM.ToUpper() == ToUOM.ToUpper())
            {
                QtyConverted = qty;
            }
            else
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // Looks up a pair with flag 'U' in the conversion table in the given direction
                // only; no row returns 0.
                cmd.CommandText = "select From_R,To_R from POS_CUR_Conversion where From_CUR=@fromuom and TO_CUR=@touom and flag='U'";
                cmd.Parameters.AddWithValue("@fromuom", FromUOM);
                cmd.Parameters.AddWithValue("@touom", ToUOM);
                cmd.Connection = conn;
                SqlDataReader dr1 = cmd.ExecuteReader();
                if (dr1.Read())
                {
                    convfromr = Convert.ToDouble(dr1["From_R"]);
                    convtor = Convert.ToDouble(dr1["to_R"]);

                    // If From_R ≤ To_R multiply by To_R, else divide by From_R. Example: From_R 1,
                    // To_R 1000, qty 2 → 2000; From_R 1000, To_R 1, qty 2500 → 2.5.
                    if (convfromr <= convtor)
                    {
                        QtyConverted = qty * convtor;
                    }
                    else
                    {
                        QtyConverted = qty / convfromr;
                    }
                }
                dr1.Dispose();
                cmd.Dispose();
            }
            return QtyConverted;
        }

        public static double Rate_Conversion(string FromUOM, string ToUOM, double qty)
        {
            // Same lookup and formula as UOM_Conversion, so for a given pair it returns the same
            // number for a rate as UOM_Conversion does for a quantity.
            double QtyConverted = 0, convfromr = 0, convtor = 0;
            if (FromUOM.ToUpper() == ToUOM.ToUpper())
            {
                QtyConverted = qty;
            }
            else
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "select From_R,To_R from POS_CUR_Conversion where From_CUR=@fromuom and TO_CUR=@touom and flag='U'";
                cmd.Parameters.AddWithValue("@fromuom", FromUOM);
                cmd.Parameters.AddWithValue("@touom", ToUOM);
                cmd.Connection = conn;
                SqlDataReader dr1 = cmd.ExecuteReader();
                if (dr1.Read())
                {
                    convfromr = Convert.ToDouble(dr1["From_R"]);
                    convtor = Convert.ToDouble(dr1["to_R"]);
                    if (convfromr <= convtor)
                    {
                        QtyConverted = qty * convtor;
                    }
                    else
                    {
                        QtyConverted = qty / convfromr;
                    }
                }
                dr1.Dispose();
                cmd.Dispose();


            }
            return QtyConverted;
        }

        public static void setFormLabel(Form frm)
        {
            // Recolours controls from objmain's colour settings: Brown labels take the mandatory
            // colour, Black labels the label colour, text and combo boxes the text colours. The
            // tree is walked by hand to a fixed depth per container type.
            foreach (Control ctrl in frm.Controls)
            {
                if (ctrl is Label)
                {
                    // The two tests run in sequence: if the mandatory colour is Black, a Brown
                    // label turned Black here is then given the label colour by the next test.
                    if (ctrl.ForeColor == Color.Brown)
                    {
                        ctrl.ForeColor = objmain.Get_mandatorycolor();
                    }
                    if (ctrl.ForeColor == Color.Black)
                    {
                        ctrl.ForeColor = objmain.Get_labelforecolor();
                    }
                }
                if (ctrl is TextBox)
                {
                    ctrl.BackColor = objmain.Get_txtbackcolor();
                    ctrl.ForeColor = objmain.Get_txtforecolor();
                }
                if (ctrl is ComboBox)
                {
                    ctrl.BackColor = objmain.Get_txtbackcolor();
                    ctrl.ForeColor = objmain.Get_txtforecolor();
                }
                if (ctrl is RadioButton)
                {
                    // Top-level radio buttons change only when Black, while radio buttons inside
                    // group boxes and panels change regardless of their current colour.
                    if (ctrl.ForeColor == Color.Black) ctrl.ForeColor = objmain.Get_labelforecolor();
                }
                if (ctrl is CheckBox)
                {
                    ctrl.ForeColor = objmain.Get_labelforecolor();
                }
                if (ctrl is GroupBox)
                {
                    foreach (Control ctrl2 in ctrl.Controls)
                    {
                        if (ctrl2 is Label)
                        {
                            if (ctrl2.ForeColor == Color.Brown)
                            {
                                ctrl2.ForeColor = objmain.Get_mandatorycolor();
                            }
                            if (ctrl2.ForeColor == Color.Black)
                            {
                                ctrl2.ForeColor = objmain.Get_labelforecolor();
                            }
                        }
                        if (ctrl2 is TextBox)
                        {
                            ctrl2.BackColor = objmain.Get_txtbackcolor();
                            ctrl2.ForeColor = objmain.Get_txtforecolor();
                        }
                        if (ctrl2 is RadioButton)
                        {
                            ctrl2.ForeColor = objmain.Get_labelforecolor();
                        }
                        if (ctrl2 is ComboBox)
                        {
                            ctrl2.BackColor = objmain.Get_txtbackcolor();
                            ctrl2.ForeColor = objmain.Get_txtforecolor();
                        }
                    }
                }
                // Panels are walked two levels deep; group boxes inside panels are not entered.
                if (ctrl is Panel)
                {
                    foreach (Control ctrl2 in ctrl.Controls)
                    {
                        if (ctrl2 is Label)
                        {
                            if (ctrl2.ForeColor == Color.Brown)
                            {
                                ctrl2.ForeColor = objmain.Get_mandatorycolor();
                            }
                            if (ctrl2.ForeColor == Color.Black)
                            {
                                ctrl2.ForeColor = objmain.Get_labelforecolor();
                            }
                        }
                        if (ctrl2 is TextBox)
                        {
                            ctrl2.BackColor = objmain.Get_txtbackcolor();
                            ctrl2.ForeColor = objmain.Get_txtforecolor();
                        }
                        if (ctrl2 is RadioButton)
                        {
                            ctrl2.ForeColor = objmain.Get_labelforecolor();
                        }
                        if (ctrl2 is ComboBox)
                        {
                            ctrl2.BackColor = objmain.Get_txtbackcolor();
                            ctrl2.ForeColor = objmain.Get_txtforecolor();
                        }

                        if (ctrl2 is Panel)
                        {
                            foreach (Control ctrl3 in ctrl2.Controls)
                            {
                                if (ctrl3 is Label)
                                {
                                    if (ctrl3.ForeColor == Color.Brown)
                                    {
                                        ctrl3.ForeColor = objmain.Get_mandatorycolor();
                                    }
                                    if (ctrl3.ForeColor == Color.Black)
                                    {
                                        ctrl3.ForeColor = objmain.Get_labelforecolor();
                                    }
                                }
                                if (ctrl3 is TextBox)
                                {
                                    ctrl3.BackColor = objmain.Get_txtbackcolor();
                                    ctrl3.ForeColor = objmain.Get_txtforecolor();
                                }
                                if (ctrl3 is RadioButton)
                                {
                                    ctrl3.ForeColor = objmain.Get_labelforecolor();
                                }
                                if (ctrl3 is ComboBox)
                                {
                                    ctrl3.BackColor = objmain.Get_txtbackcolor();
                                    ctrl3.ForeColor = objmain.Get_txtforecolor();
                                }
                            }
                        }
                    }


                }
                // Inside a TabControl, only the pages' direct controls and group boxes on those
                // pages are coloured; panels on a page are not walked and page-level radio buttons
                // keep their colour.
                if (ctrl is TabControl)
                {
                    foreach (Control ctrl2 in ctrl.Controls)
                    {
                        foreach (Control ctrl3 in ctrl2.Controls)
                        {
                            if (ctrl3 is GroupBox)
                            {
                                foreach (Control ctrl4 in ctrl3.Controls)
                                {
                                    if (ctrl4 is Label)
                                    {
                                        if (ctrl4.ForeColor == Color.Brown)
                                        {
                                            ctrl4.ForeColor = objmain.Get_mandatorycolor();
                                        }
                                        if (ctrl4.ForeColor == Color.Black)
                                        {
                                            ctrl4.ForeColor = objmain.Get_labelforecolor();
                                        }
                                    }
                                    if (ctrl4 is TextBox)
                                    {
                                        ctrl4.BackColor =objmain.Get_txtbackcolor();
                                        ctrl4.ForeColor = objmain.Get_txtforecolor();
                                    }
                                    if (ctrl4 is RadioButton)
                                    {
                                        ctrl4.ForeColor = objmain.Get_labelforecolor();
                                    }
                                    if (ctrl4 is ComboBox)
                                    {
                                        ctrl4.BackColor = objmain.Get_txtbackcolor();
                                        ctrl4.ForeColor = objmain.Get_txtforecolor();
                                    }
                                }
                            }
                            if (ctrl3 is Label)
                            {
                                if (ctrl3.ForeColor == Color.Brown)
                                {
                                    ctrl3.ForeColor = objmain.Get_mandatorycolor();
                                }
                                if (ctrl3.ForeColor == Color.Black)
                                {
                                    ctrl3.ForeColor = objmain.Get_labelforecolor();
                                }
                            }
                            if (ctrl3 is TextBox)
                            {
                                ctrl3.BackColor = objmain.Get_txtbackcolor();
                                ctrl3.ForeColor = objmain.Get_txtforecolor();
                            }
                            if (ctrl3 is ComboBox)
                            {
                                ctrl3.BackColor = objmain.Get_txtbackcolor();
                                ctrl3.ForeColor = objmain.Get_txtforecolor();
                            }
                            if (ctrl3 is CheckBox)
                            {
                                ctrl3.ForeColor = objmain.Get_labelforecolor();
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// This function is used for getting latest number
        /// </summary>
        /// <param name="trntype">Column of POS_Config holding the number</param>
        /// <returns>Latest RefNo</returns>
        public static string FindNextRefNo(string trntype)
        {
            try
            {
                // trntype becomes part of the SQL text as a column name, so it must be an exact
                // POS_Config column; an unknown name makes ExecuteReader throw, which the catch
                // turns into a message box and an empty result.
                string str = "";
                SqlCommand cmd = new SqlCommand();
                string strLastCode = "";
                string strLastref = "";
                cmd.CommandText = "Select " + trntype + " from POS_Config";
                cmd.Connection = conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    strLastCode = dr[0].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
                strLastref = strLastCode;
                string numberStr = strLastref;
                int result;
                int j = 0;
                int i;
                // Same prefix and numeric split as GenNextNumber; an empty column value makes the
                // conversion below throw and the method return "".
                for (i = 0; i <= numberStr.Length - 1; i++)
                {
                    if (int.TryParse(numberStr.Substring(i, 1), out result))
                    {
                        j = i;
                        break;
                    }
                }
                if (j > 0)
                {
                    str = numberStr.Substring(0, j);
                }
                string strQuotNo = "";
                for (i = j; i <= numberStr.Length; i++)
                {
                    strQuotNo = strQuotNo + "0";
                }
                string strQuotNo1 = Convert.ToInt32(numberStr.Substring(j)).ToString();
                if (strQuotNo.Length > strQuotNo1.Length)
                {
                    strQuotNo1 = strQuotNo1.PadLeft(strQuotNo.Length - 1, '0');
                }
                str = str + strQuotNo1;
                return str;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return "";
            }
        }



        /// <summary>
        /// Does nothing; all members are static except dblRecTaxSecondStep, which needs an
        /// instance.
        /// </summary>
        public @global()
        {

        }
    }
}
