using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>global.cs's WhatsApp, SMS and e-mail calls against the messaging stand-in (stubs/messaging).</summary>
    public class MessagingTests
    {
        // The stand-in's HTTP port is App.config's WhatsApp address; SMTP is on the next port.
        static readonly int Port = new Uri(ConfigurationManager.AppSettings["WhatsappApiUrl"]).Port;

        static JObject Received(string kind, string has) =>
            JArray.Parse(new WebClient().DownloadString($"http://127.0.0.1:{Port}/received")).Cast<JObject>()
                .Last(o => (string)o["kind"] == kind && o.ToString().Contains(has));

        static void Config(string set, params object[] values)
        {
            Db.Exec("insert into POS_Config(Property_ID) select 1 where not exists(select * from POS_Config)");
            Db.Exec("update POS_Config set " + set, values);
        }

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
            var p = m["message"]["template"]["components"][0]["parameters"].Select(x => (string)x["text"]).ToArray();
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d$", p[2]);
            Assert.Equal(new[] { "4321", "MSG Branch", p[2], "MSGB1", "250.00", "VELRITOR", "Wrong item" }, p);
            var log = Log("919800000001").Single();
            Assert.Equal(new object[] { "W", "Bill_Cancel MSGB1", "P", "accepted" }, new[] { log["Flag"], log["MSG"], log["Process"], log["RESPONSE"] });
        }

        [Fact]
        public void ReprintUndoAndModify_LogUnderTheirOwnNames()
        {
            Db.Open();
            Assert.True(global.sendWhatsappBillReprint("919800000004", "MSG Branch", "MSGB4", "90.00", "VELRITOR", "11"));
            Assert.True(global.sendWhatsappUndoSettlement("919800000004", "MSG Branch", "MSGB4", "90.00", "VELRITOR", "12"));
            Assert.True(global.sendWhatsappBillModify("919800000004", "MSG Branch", "MSGB4", "100.00", "90.00", "VELRITOR", "Rate", "13"));
            Assert.Equal(new[] { "Bill_Modification MSGB4", "Bill_Reprint MSGB4", "Undo_Settlement MSGB4" }, Log("919800000004").Select(r => (string)r["MSG"]));
        }

        [Fact]
        public void BillMessage_SendsTheFilledTemplateToTheGatewayAndLogsIt()
        {
            Db.Exec("delete from POS_Message_Template where Template_For='MSGBILL'");
            Db.Exec("insert into POS_Message_Template(Template_For,Msg) values('MSGBILL','Dear <<Guest>>, bill <<Bill No>> of <<Amount>>: <<Items>>')");
            try
            {
                foreach (var (num, gateway) in new[] { ("919800000002", $"http://127.0.0.1:{Port}/sms?to=#ToMobile#&text=#Msg#"), ("919800000003", "http://127.0.0.1:1/sms?to=#ToMobile#&text=#Msg#") })
                {
                    Config("ACT_SMS=1,ACT_SMSBillingGuest=1,SMS_ON='G',SMS_Gateway=@p0,ACT_WHATS=0,Act_Email=0", gateway);
                    global.SMSWHATSAPPEMAIL("MSGBILL", num, "Tea x2 & Bun", "Asha", "MSGB2", "120.00", "");
                }
            }
            finally { Config("ACT_SMS=0,ACT_SMSBillingGuest=0"); }
            var sms = Received("sms", "919800000002");
            Assert.Equal("Dear Asha, bill MSGB2 of 120.00: Tea x2 & Bun", (string)sms["text"]);
            var log = Log("919800000002").Single();
            Assert.Equal(new object[] { "S", (string)sms["text"], "P" }, new[] { log["Flag"], log["MSG"], log["Process"] });
            Assert.StartsWith("OK ", (string)log["RESPONSE"]);
            // A gateway that is down: the message is logged with the empty response GetResponse gives.
            Assert.Equal("", Log("919800000003").Single()["RESPONSE"]);
        }

        [Fact]
        public void SendEmail_DeliversTheMessageWithItsAttachment()
        {
            Config("Smtp_Server='localhost',Email='pos@example.test',password='secret',port=@p0", Port + 1);
            string pdf = Path.GetTempFileName();
            File.WriteAllText(pdf, "%PDF-1.4 MSGB5");
            Assert.True(global.sendEmail("Bill MSGB5", "<b>Thank you</b>", "guest@example.test", "cc@example.test", pdf));
            var mail = Received("mail", "Bill MSGB5");
            Assert.Equal(new[] { "guest@example.test", "cc@example.test" }, mail["to"].Select(t => (string)t));
            Assert.Equal("Bill MSGB5", (string)mail["subject"]);
            Assert.Contains("filename=" + Path.GetFileName(pdf), (string)mail["data"]);
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(pdf)), (string)mail["data"]);
            File.Delete(pdf);
        }
    }
}
