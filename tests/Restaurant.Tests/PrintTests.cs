/*
 * Checks printing through folders: POS_SPOOL_DIR sends output to a temporary spool folder, where
 * each printer is a subfolder and each print job lands as a file. The constructor clears and then
 * seeds outlet 96, kitchen 96 and items 9601/9602, and Dispose clears them again and deletes the
 * spool. Printer registers a printer for this machine under a flag ("B" for bills, "K96" or "K"
 * for kitchen slips) and may leave out its folder so that the printer counts as missing. Tests
 * read the job file, or check that a failed print shows one box, creates no folder and writes an
 * error row.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Restaurant.Reports;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>Printing through the spooler stand-in: printers are folders under a spool folder of the tests; outlet 96 ("Prt Outlet"), kitchen 96, items 9601/9602 on 16/06/2031.</summary>
    public class PrintTests : IDisposable
    {
        static readonly DateTime D = new DateTime(2031, 6, 16);
        static readonly string Spool = Path.Combine(Path.GetTempPath(), "prttest-spool");

        /// <summary>
        /// Clean runs first so that rows left by a run that stopped halfway do not clash with the
        /// fixed IDs inserted here.
        /// </summary>
        public PrintTests()
        {
            Db.Open();
            Clean();
            // Each statement gets the current property as @p0; the ones that do not use it ignore
            // it.
            foreach (string sql in new[] {
                "insert into POS_POS_MST(ID,Property_ID,POS_DESC,POS_TYP,Status) values(96,@p0,'Prt Outlet',0,'X')",
                "insert into POS_KIT_MST(ID,KIT_DESC) values(96,'Prt Kitchen')",
                "insert into POS_ITEM_MST(ID,Item_Desc,KITID,Item_Open) values(9601,'Prt Soup',96,0)",
                "insert into POS_ITEM_MST(ID,Item_Desc,KITID,Item_Open) values(9602,'Prt Tea',96,0)" })
                Db.Exec(sql, global.objmain.Get_PropertyId());
            // Printing resolves printer names to subfolders of Spool.
            Environment.SetEnvironmentVariable("POS_SPOOL_DIR", Spool);
        }

        public void Dispose() => Clean();

        static void Clean()
        {
            // Transaction rows go before the master rows they refer to.
            foreach (string t in new[] { "ORDER", "ITEM", "BILL" }) Db.Exec("delete from POS_" + t + "_TRN where POSID=96");
            // Only printers named PRT… and errors about PRTNONE are removed, which leaves other
            // rows alone.
            foreach (string sql in new[] { "delete from POS_POS_MST where ID=96", "delete from POS_KIT_MST where ID=96", "delete from POS_ITEM_MST where ID in (9601,9602)",
                "delete from POS_Printer where Printer like 'PRT%'", "delete from POS_Error_Detail where Error like 'PRTNONE%'" })
                Db.Exec(sql);
            // Deletes the spool folder with every job file inside it.
            if (Directory.Exists(Spool)) Directory.Delete(Spool, true);
        }

        /// <summary>A printer row for this machine; with a folder unless <paramref name="folder"/> is false. Returns the folder.</summary>
        static string Printer(string flag, string name, bool folder = true)
        {
            // The row is tied to this machine's name because printers are looked up per machine.
            Db.Exec("insert into POS_Printer(Flag,MachineName,Printer) values(@p0,@p1,@p2)", flag, global.objmain.Get_MachineName(), name);
            string dir = Path.Combine(Spool, name);
            // Without the folder, printing to this name fails as a missing printer.
            if (folder) Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Cancelled KOT P1 at table PT1 with both items, one line already cancelled.</summary>
        static void Kot()
        {
            // The order itself is cancelled (STS C), and its Remark is printed as the reason. Time
            // is 13:00 on the same day.
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Pax,STS,Remark,Time) values(@p0,96,@p1,'P1','PT1','VELRITOR',2,'C','Guest left',@p1)", global.objmain.Get_PropertyId(), D.AddHours(13));
            Db.Exec("insert into POS_ITEM_TRN(POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_REMARK,STS) values(96,@p0,'P1',1,9601,2,'no salt','C')", D);
            Db.Exec("insert into POS_ITEM_TRN(POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_REMARK,STS) values(96,@p0,'P1',2,9602,1,'','')", D);
        }

        [Fact]
        public void ReceiptPrinterReport_PrintsTheSaleReportOnTheBillPrinter()
        {
            // Two bills of 315.5 and 210, so the report total is 525.50.
            foreach (var b in new[] { ("PB1", 315.5), ("PB2", 210.0) })
                Db.Exec("insert into POS_BILL_TRN(POSID,DT,BILL_NO,TAX1,TAX2,TAX3,TAX4,TOTAL,STS) values(96,@p0,@p1,1,2,0,0,@p2,'B')", D, b.Item1, b.Item2);
            string dir = Printer("B", "PRTBILL");
            var f = new frmReceiptPrinterReport();
            // Answering collects the message boxes shown while the action runs, and none are
            // expected here.
            var boxes = Db.Answering(() =>
            {
                f.Show();
                foreach (string c in new[] { "monthCalendar1", "monthCalendar2" }) ((MonthCalendar)f.Controls.Find(c, true)[0]).SetDate(D);
                var pos = (CheckedListBox)f.Controls.Find("lstpos", true)[0];
                // Ticks outlet 96 by finding its row ID among the bound rows.
                pos.SetItemChecked(pos.Items.Cast<DataRowView>().ToList().FindIndex(r => r["ID"].ToString() == "96"), true);
                ((Button)f.Controls.Find("btnPrint", true)[0]).PerformClick();
            });
            f.Close();
            Assert.Empty(boxes);
            // Single requires exactly one job file in the bill printer's folder.
            string printed = File.ReadAllText(Directory.GetFiles(dir).Single());
            Assert.StartsWith("\u001B@\u001Ba\u0001", printed);
            Assert.Contains("Sale Report From 16/06/2031 To 16/06/2031", printed);
            // Each amount is right-aligned in 15 characters after the bill number. Whole and half
            // values print without padding decimals, while the total at 284 has two decimals.
            Assert.Contains("PB1" + "315.5".PadLeft(15), printed);
            Assert.Contains("PB2" + "210".PadLeft(15), printed);
            Assert.Contains("Total:  " + "525.50".PadLeft(11), printed);
        }

        [Fact]
        public void ReceiptPrinterReport_OnAMissingPrinterLeavesTheConnectionFree()
        {
            Printer("B", "PRTNONE", false);
            var f = new frmReceiptPrinterReport();
            Db.Answering(() => { f.Show(); ((Button)f.Controls.Find("btnPrint", true)[0]).PerformClick(); });
            f.Close();
            // This query has to succeed right after the failed print, which shows the report did
            // not leave the database connection unusable.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from POS_Printer where Printer='PRTNONE'")));
        }

        [Fact]
        public void CancelledKot_PrintsEveryLineUnderTheCancelledHeadingOnTheKitchenPrinter()
        {
            Kot();
            string dir = Printer("K96", "PRTKOT");
            // Prints KOT P1 of outlet 96 as a cancellation ("C") on the printer flagged K96.
            Assert.True(new OrderPrint().PrintOrder(D, "96", "P1", false, "C"));
            string printed = File.ReadAllText(Directory.GetFiles(dir).Single());
            Assert.Contains("*** CANCELLED ***", printed);
            Assert.Contains("Reason : Guest left", printed);
            Assert.Contains("Kitchen: Prt Kitchen", printed);
            // The quantity takes six columns, and a line's remark follows on its own line after
            // "*".
            Assert.Contains("2     Prt Soup\n      * no salt", printed);
            Assert.Contains("1     Prt Tea", printed);
        }

        [Fact]
        public void KotOnAMissingPrinter_PrintsNothingAndLogsTheError()
        {
            Kot();
            string dir = Printer("K", "PRTNONE", false);
            bool printed = true;
            // One message box reports the failure, and PrintOrder returns false.
            Assert.Single(Db.Answering(() => printed = new OrderPrint().PrintOrder(D, "96", "P1", false, "C")));
            Assert.False(printed);
            // A failed print must not create the printer's folder.
            Assert.False(Directory.Exists(dir));
            // The error row names the printer at the start of Error and the KOT print at the start
            // of Remark.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from POS_Error_Detail where Remark like 'KOTPRINT%' and Error like 'PRTNONE: %'")));
        }
    }
}
