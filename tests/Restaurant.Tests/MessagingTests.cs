/*
 * Tests the WhatsApp, SMS and e-mail sending in global, and the bill screens that call it, against
 * a local server whose HTTP port is read from App.config and whose SMTP port is the next one up.
 * Each test sends through global or a form, then reads back what the server recorded with Received
 * and what the program wrote to POS_WHATSAPPSMS_LOG with Log. Config edits the POS_Config row to
 * turn channels on, and every test that turns a channel on turns it off again in finally, so later
 * tests start with it off. Keyboard answers the password keyboard with a timer, which lets the
 * cancel, undo, reprint and modify screens go ahead without a person.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>global.cs's WhatsApp, SMS and e-mail calls against the messaging stand-in (stubs/messaging).</summary>
    public class MessagingTests
    {
        // The stand-in's HTTP port is App.config's WhatsApp address; SMTP is on the next port.
        static readonly int Port = new Uri(ConfigurationManager.AppSettings["WhatsappApiUrl"]).Port;

        /// <summary>
        /// Downloads the server's whole record on every call and takes the last entry of the given
        /// kind whose JSON text contains has. Last throws when nothing matches, so a message that
        /// never arrived fails the test. Because the newest match wins, a number or bill used again
        /// later gives the latest message.
        /// </summary>
        static JObject Received(string kind, string has) =>
            JArray.Parse(new WebClient().DownloadString($"http://127.0.0.1:{Port}/received")).Cast<JObject>()
                .Last(o => (string)o["kind"] == kind && o.ToString().Contains(has));

        static void Config(string set, params object[] values)
        {
            // The insert only runs on an empty table, so the update that follows always has a row
            // to change.
            Db.Exec("insert into POS_Config(Property_ID) select 1 where not exists(select * from POS_Config)");
            Db.Exec("update POS_Config set " + set, values);
        }

        /// <summary>
        /// Rows are sorted by MSG, not by send order, so the expected arrays are alphabetical.
        /// </summary>
        static DataRow[] Log(string num) => Db.Table("select * from POS_WHATSAPPSMS_LOG where NUM=@p0 order by MSG", num).Select();

        [Fact]
        public void BillCancel_ReachesTheApiWithItsSevenParametersAndLogsTheStatus()
        {
            Db.Open();
            Assert.True(global.sendWhatsappBillCancel("919800000001", "MSG Branch", "MSGB1", "250.00", "VELRITOR", "Wrong item", "4321"));
            var m = Received("whatsapp", "MSGB1");
            Assert.Equal(ConfigurationManager.AppSettings["WhatsappPhoneNumberId"], (string)m["phone_number_id"]);
            Assert.Equal("919800000001", (string)m["message"]["to"]);
            Assert.Equal("bill_cancel", (string)m["message"]["template"]["name"]);
            // Holds the template's parameter texts in the order they were sent.
            var p = m["message"]["template"]["components"][0]["parameters"].Select(x => (string)x["text"]).ToArray();
            // The third parameter is the send time, so it is checked by pattern and then reused in
            // the equality below. That way only its position is compared there.
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d$", p[2]);
            // The last argument ("4321") comes out as the first parameter, ahead of the branch,
            // time, bill, amount, user and reason.
            Assert.Equal(new[] { "4321", "MSG Branch", p[2], "MSGB1", "250.00", "VELRITOR", "Wrong item" }, p);
            // Single needs exactly one log row for this number, so no other test uses it.
            var log = Log("919800000001").Single();
            // The logged MSG is the template name plus the bill number, and RESPONSE holds the
            // server's reply "accepted".
            Assert.Equal(new object[] { "W", "Bill_Cancel MSGB1", "P", "accepted" }, new[] { log["Flag"], log["MSG"], log["Process"], log["RESPONSE"] });
        }

        [Fact]
        public void ReprintUndoAndModify_LogUnderTheirOwnNames()
        {
            Db.Open();
            Assert.True(global.sendWhatsappBillReprint("919800000004", "MSG Branch", "MSGB4", "90.00", "VELRITOR", "11"));
            Assert.True(global.sendWhatsappUndoSettlement("919800000004", "MSG Branch", "MSGB4", "90.00", "VELRITOR", "12"));
            Assert.True(global.sendWhatsappBillModify("919800000004", "MSG Branch", "MSGB4", "100.00", "90.00", "VELRITOR", "Rate", "13"));
            // Sent as reprint, undo and then modify, but compared alphabetically because Log sorts
            // by MSG.
            Assert.Equal(new[] { "Bill_Modification MSGB4", "Bill_Reprint MSGB4", "Undo_Settlement MSGB4" }, Log("919800000004").Select(r => (string)r["MSG"]));
        }

        [Fact]
        public void BillMessage_SendsTheFilledTemplateToTheGatewayAndLogsIt()
        {
            // Replaces any MSGBILL template so that its text is fixed for this test.
            Db.Exec("delete from POS_Message_Template where Template_For='MSGBILL'");
            Db.Exec("insert into POS_Message_Template(Template_For,Msg) values('MSGBILL','Dear <<Guest>>, bill <<Bill No>> of <<Amount>>: <<Items>>')");
            try
            {
                // The first run points the gateway at the local server. The second run uses port
                // 1, where nothing answers. #ToMobile# and #Msg# are filled in by
                // SMSWHATSAPPEMAIL.
                foreach (var (num, gateway) in new[] { ("919800000002", $"http://127.0.0.1:{Port}/sms?to=#ToMobile#&text=#Msg#"), ("919800000003", "http://127.0.0.1:1/sms?to=#ToMobile#&text=#Msg#") })
                {
                    // Turns on only the SMS path to the guest, with WhatsApp and e-mail off, so
                    // the gateway gets exactly one call per run.
                    Config("ACT_SMS=1,ACT_SMSBillingGuest=1,SMS_ON='G',SMS_Gateway=@p0,ACT_WHATS=0,Act_Email=0", gateway);
                    global.SMSWHATSAPPEMAIL("MSGBILL", num, "Tea x2 & Bun", "Asha", "MSGB2", "120.00", "");
                }
            }
            finally { Config("ACT_SMS=0,ACT_SMSBillingGuest=0"); }
            var sms = Received("sms", "919800000002");
            // The "&" reaching the server intact shows the text was encoded into the query string.
            // Otherwise the text parameter would end at "Tea x2 ".
            Assert.Equal("Dear Asha, bill MSGB2 of 120.00: Tea x2 & Bun", (string)sms["text"]);
            var log = Log("919800000002").Single();
            // Flag S marks an SMS, and MSG stores the filled text exactly as it was sent.
            Assert.Equal(new object[] { "S", (string)sms["text"], "P" }, new[] { log["Flag"], log["MSG"], log["Process"] });
            // The local server answers each SMS with a text starting "OK ".
            Assert.StartsWith("OK ", (string)log["RESPONSE"]);
            // A gateway that is down: the message is logged with the empty response GetResponse gives.
            Assert.Equal("", Log("919800000003").Single()["RESPONSE"]);
        }

        [Fact]
        public void SendEmail_DeliversTheMessageWithItsAttachment()
        {
            // Points SMTP at the local server's second port.
            Config("Smtp_Server='localhost',Email='pos@example.test',password='secret',port=@p0", Port + 1);
            string pdf = Path.GetTempFileName();
            // The file only needs a PDF header and a marker; the content is then compared byte for
            // byte as base64.
            File.WriteAllText(pdf, "%PDF-1.4 MSGB5");
            Assert.True(global.sendEmail("Bill MSGB5", "<b>Thank you</b>", "guest@example.test", "cc@example.test", pdf));
            var mail = Received("mail", "Bill MSGB5");
            // Both the recipient and the copy address arrive as envelope recipients, in that
            // order.
            Assert.Equal(new[] { "guest@example.test", "cc@example.test" }, mail["to"].Select(t => (string)t));
            Assert.Equal("Bill MSGB5", (string)mail["subject"]);
            // The raw message carries the attachment under the temp file's own name, with its
            // bytes as base64.
            Assert.Contains("filename=" + Path.GetFileName(pdf), (string)mail["data"]);
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(pdf)), (string)mail["data"]);
            // The temp file is removed only when every assert above passes.
            File.Delete(pdf);
        }

        /// <summary>A delivery KOT (2 x 60) of a guest billed on the bill generation screen; its bill number.</summary>
        static string Billed(string kot, string phone, string email)
        {
            int pos = Db.Id("POS_POS_MST", "POS_DESC", "MSG Test", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status) values('MT',@p0,4,'X')");
            int item = Db.Id("POS_ITEM_MST", "Item_Desc", "MSG Tea", "insert into POS_ITEM_MST(Item_Desc,Item_Open) values(@p0,0)");
            // Removing older guests with this phone lets max(ID) in the next insert pick this
            // guest.
            Db.Exec("delete from POS_Guest where Phone=@p0", phone);
            Db.Exec("insert into POS_Guest(GuestName,Phone,Email) values('Asha',@p0,@p1)", phone, email);
            // Tbl is set to the KOT number so the bill screen can find the order by typing it into
            // cbotable. GUEST links the newest guest row with this phone.
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,STS,GUEST) select 1,@p0,@p1,@p2,@p2,'O',max(ID) from POS_Guest where Phone=@p3", pos, Db.Today, kot, phone);
            // One line of 2 at 60 with no discount or tax, which gives the 120.00 checked in the
            // bill tests.
            Db.Exec("insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_DISC,TAXID,STS) values(1,@p0,@p1,@p2,1,@p3,2,60,0,0,'O')", pos, Db.Today, kot, item);
            // Makes the bill screen work on this outlet.
            global.objmain.Set_strPosCode(pos.ToString());
            var frm = new frmBillGen();
            frm.cbotable.Text = kot;
            // Calls the save handler directly, so any password or message prompt it raises has to
            // be answered by Keyboard.
            frm.btnSave_Click(null, null);
            // The bill number is read back from the order row that the save updated.
            return (string)Db.Scalar("select Bill_No from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, kot);
        }

        /// <summary>
        /// Reads a private instance field by reflection. A wrong name gives a null FieldInfo and so
        /// a NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Types typed() on the keyboard when the screen asks for the password; closes any message.</summary>
        static Timer Keyboard(Func<string> typed)
        {
            // A WinForms timer ticks on the UI thread, so it still fires while a modal dialog is
            // running its own message loop.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing a form changes the collection while it
                // is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is frmkeyboard) { Field<TextBox>(f, "txtValue").Text = typed(); Field<Button>(f, "btnOk").PerformClick(); }
                    else if (f.GetType().FullName.Contains("MessageBox")) f.Close();
            };
            t.Start();
            return t;
        }

        /// <summary>The password the last WhatsApp template (about has) carried.</summary>
        static string Otp(string has) => (string)Received("whatsapp", has)["message"]["template"]["components"][0]["parameters"][0]["text"];

        [Fact]
        public void BillGen_SendsTheBillMessageWithTheReceiptAsPdf()
        {
            // Turns on WhatsApp and e-mail to the billed guest with a fixed message template and
            // subject, with SMTP on the local server's second port.
            Config("ACT_WHATS=1,ACT_SMSBillingGuest=1,msg_billingGuest='Dear <<Guest>>, bill <<Bill No>> of <<Amount>>: <<Items>>',Act_Email=1,ACT_EmailGuest=1,Email_Subject='Your bill',Smtp_Server='localhost',Email='pos@example.test',password='secret',port=@p0", Port + 1);
            // Answers any password prompt with an empty text and closes any message box during
            // billing.
            var t = Keyboard(() => "");
            try
            {
                // The bill screen writes the receipt to this one path, and each new bill
                // overwrites it.
                string pdf = Path.Combine(Application.StartupPath, "Doc/Bill.Pdf");
                string bill = Billed("MSGK1", "919800000011", "asha@example.test");
                // The page content holds the line as a PDF string in parentheses: quantity 2, the
                // item and 120.00 (2 × 60).
                Assert.Matches(@"\(2 +MSG Tea +120\.00\)", Encoding.ASCII.GetString(new PdfReader(File.ReadAllBytes(pdf)).GetPageContent(1)));
                // Kept as base64 before the second bill overwrites the file.
                string first = Convert.ToBase64String(File.ReadAllBytes(pdf));
                // Items are written as name "x" quantity, and the amount is the 2 × 60 line total.
                Assert.Equal("Dear Asha, bill " + bill + " of 120.00: MSG Tea x2", Log("919800000011").Single()["MSG"]);
                var mail = Received("mail", "asha@example.test");
                Assert.Equal("Your bill", (string)mail["subject"]);
                Assert.Contains("filename=Bill.Pdf", (string)mail["data"]);
                // A second guest bill of the same run writes and sends its own receipt: the first mail let go of the file.
                string second = Billed("MSGK4", "919800000014", "ravi@example.test");
                Assert.Contains(second, Encoding.ASCII.GetString(new PdfReader(File.ReadAllBytes(pdf)).GetPageContent(1)));
                // Line breaks are removed because base64 in a mail body is wrapped over several
                // lines.
                Assert.Contains(first, ((string)mail["data"]).Replace("\r\n", ""));
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(pdf)), ((string)Received("mail", "ravi@example.test")["data"]).Replace("\r\n", ""));
            }
            finally { t.Stop(); Config("ACT_WHATS=0,ACT_SMSBillingGuest=0,Act_Email=0,ACT_EmailGuest=0"); }
        }

        [Fact]
        public void CancelUndoSettlementReprintAndModify_GoAheadOnlyWithTheWhatsappPassword()
        {
            // Two bills with no e-mail address, so only WhatsApp is involved.
            string b1 = Billed("MSGK2", "919800000012", ""), b2 = Billed("MSGK3", "919800000013", "");
            Config("ACT_WHATS=1");
            bool wrong = true;
            // Types "0" while wrong is true, then the password carried by the newest WhatsApp
            // message.
            var t = Keyboard(() => wrong ? "0" : Otp(""));
            try
            {
                var frm = new frmBillSettlement();
                // Tab 1 is the tab whose OK cancels a bill: STS stays B after the wrong password
                // and turns C after the right one.
                frm.tabControl1.SelectedIndex = 1;
                frm.cboSettBillNo.Text = b1;
                frm.txtReason.Text = "Wrong guest";
                frm.btnOK_Click(null, null);
                Assert.Equal("B", Db.Scalar("select STS from POS_BILL_TRN where BILL_NO=@p0", b1));
                wrong = false;
                // Bill and reason are entered again for the second attempt.
                frm.cboSettBillNo.Text = b1;
                frm.txtReason.Text = "Wrong guest";
                frm.btnOK_Click(null, null);
                Assert.Equal("C", Db.Scalar("select STS from POS_BILL_TRN where BILL_NO=@p0", b1));

                // Marks b2 as settled so that undo settlement on tab 3 has something to undo.
                // After the undo STS is B again.
                Db.Exec("update POS_BILL_TRN set STS='P' where BILL_NO=@p0", b2);
                frm.tabControl1.SelectedIndex = 3;
                frm.cboSettBillNo.Text = b2;
                frm.btnOK_Click(null, null);
                Assert.Equal("B", Db.Scalar("select STS from POS_BILL_TRN where BILL_NO=@p0", b2));

                // Text is set before printing because the form is created outside the program's
                // menu.
                var rp = new frmBillReprint { Text = "Bill Reprint" };
                rp.cboNo.Text = b2;
                rp.btnPrint_Click(null, null);

                var md = new frmbillmodification();
                md.cboBillNo.Text = b2;
                ((DataTable)md.grd.DataSource).Rows[0]["ITEM_QTY"] = 1.0;
                md.txtReason.Text = "One tea";
                md.btnSave_Click(null, null);
                Assert.Equal(60.0, Db.Scalar("select TOTAL from POS_BILL_TRN where BILL_NO=@p0", b2));
            }
            finally { t.Stop(); Config("ACT_WHATS=0"); }
            var modify = Received("whatsapp", "One tea")["message"]["template"]["components"][0]["parameters"].Select(x => (string)x["text"]).ToArray();
            // Skip(1) drops the password, and i != 1 drops the send time. What is left is the
            // company, bill, old 120.00, new 60.00, user and reason.
            Assert.Equal(new[] { global.objmain.getCompName(), b2, "120.00", "60.00", "VELRITOR", "One tea" }, modify.Skip(1).Where((x, i) => i != 1));
            // Both cancel attempts are logged, the wrong one as well, because each one sent a
            // password message.
            Assert.Equal(new[] { "Bill_Cancel " + b1, "Bill_Cancel " + b1 }, Log("919800000012").Select(r => (string)r["MSG"]));
            Assert.Equal(new[] { "Bill_Modification " + b2, "Bill_Reprint " + b2, "Undo_Settlement " + b2 }, Log("919800000013").Select(r => (string)r["MSG"]));
        }
    }
}
