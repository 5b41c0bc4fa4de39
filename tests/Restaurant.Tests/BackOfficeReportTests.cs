/*
 * Drives the back-office report forms against the database as a user would and checks the rows
 * each report receives. The constructor runs before each test, as xUnit makes a new instance per
 * test. It removes the rows left on outlets 93 and 94, seeds the masters and writes four bills
 * through Bill. Run opens a form, sets the day and outlet, calls its Report and takes the
 * ReportDocument from the newest viewer window. Rows flattens the report's first table into one
 * string, which the tests compare with the expected rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Restaurant.Reports;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>
    /// The back-office reports on 14/03/2030: at outlet 93 bill B1 (table T1 of section Garden, guest Bor Guest, 2 Soup at 100)
    /// and B2 (table T2 of section Hall, 1 Tea at 50), B3 cancelled; at room service outlet 94 bill R1 (room 101, 1 Tea).
    /// Each bill totals its amount plus 5% and is paid in Bor Cash.
    /// </summary>
    public class BackOfficeReportTests
    {
        /// <summary>
        /// Every seeded row uses this day. The sales header test expects it printed as 14/03/2030
        /// on both ends of the range.
        /// </summary>
        static readonly DateTime D = new DateTime(2030, 3, 14);

        public BackOfficeReportTests()
        {
            Db.Open();
            // Transaction rows of both outlets go first, then the masters are deleted and inserted
            // again, so each test starts from the same rows whatever an earlier run left behind.
            foreach (string t in new[] { "ORDER", "ITEM", "BILL", "REC" }) Db.Exec("delete from POS_" + t + "_TRN where POSID in (93,94)");
            foreach (string sql in new[] {
                "delete from POS_POS_MST where ID in (93,94)", "delete from POS_ITEM_MST where ID in (9301,9302)", "delete from POS_Guest where ID=93",
                "delete from POS_SETTLEMENT_MST where ID=93", "delete from POS_Table_MST where POSID=93",
                "insert into POS_POS_MST(ID,Property_ID,POS_DESC,POS_TYP,Status) values(93,1,'Bor Outlet',0,'X')",
                "insert into POS_POS_MST(ID,Property_ID,POS_DESC,POS_TYP,Status) values(94,1,'Bor Rooms',3,'X')",
                "insert into POS_ITEM_MST(ID,Item_Desc) values(9301,'Bor Soup')", "insert into POS_ITEM_MST(ID,Item_Desc) values(9302,'Bor Tea')",
                "insert into POS_Guest(ID,GuestName,Phone) values(93,'Bor Guest','9300')", "insert into POS_SETTLEMENT_MST(ID,SETT_DESC,SETT_TYP,Status) values(93,'Bor Cash','C','A')",
                "insert into POS_Table_MST(POSID,Table_No,status,Section) values(93,'T1','A','Garden')", "insert into POS_Table_MST(POSID,Table_No,status,Section) values(93,'T2','A','Hall')" })
                Db.Exec(sql);
            // B3 has status C, so it is written as cancelled. R1 is at outlet 94, whose POS_TYP is
            // 3, and its "table" 101 also fills the Room column.
            Bill(93, "B1", "T1", "93", "P", 9301, 2, 100);
            Bill(93, "B2", "T2", "", "P", 9302, 1, 50);
            Bill(93, "B3", "T1", "93", "C", 9301, 1, 100);
            Bill(94, "R1", "101", "", "P", 9302, 1, 50);
        }

        static void Bill(int pos, string bill, string tbl, string guest, string sts, int item, double qty, double rate)
        {
            // The array is shared by all four inserts as @p0..@p12. @p3 is the KOT number
            // "K"+bill, @p6 turns a paid status P into order status B, @p7 is qty*rate and @p8
            // adds 5%. For B1 with 2 at 100 this gives @p7 200, @p8 210 and TAX1 = @p8-@p7 = 10.
            object[] v = { pos, D, bill, "K" + bill, tbl, guest, sts == "P" ? "B" : sts, qty * rate, qty * rate * 1.05, item, qty, rate, sts };
            // @p1 fills both DT and Time, and @p4 fills both Tbl and Room.
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Time,Bill_No) values(1,@p0,@p1,@p3,@p4,'VELRITOR',@p4,2,@p6,@p5,@p1,@p2)", v);
            Db.Exec("insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_DISC,STS) values(1,@p0,@p1,@p3,1,@p9,@p10,@p11,0,@p6)", v);
            // An open KOT (O) gets only order and item rows with no bill. Every other status,
            // including C and Q, gets a bill row carrying that status.
            if (sts != "O") Db.Exec("insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,SUB_TOTAL,DISC,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,Tbl,Pax,GUEST) values(1,@p0,@p1,@p2,@p7,0,@p8-@p7,0,0,0,0,@p8,@p12,@p4,2,@p5)", v);
            // Only paid bills get a receipt, always in settlement 93 (Bor Cash) for the full
            // total. This is why the collection totals leave out B3.
            if (sts == "P") Db.Exec("insert into POS_REC_TRN(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount) values(1,@p0,@p1,@p2,93,@p8)", v);
        }

        /// <summary>Opens the form as the back office does, picks the day and outlet, runs its report and returns what the viewer got.</summary>
        static ReportDocument Run(ReportForm f, string outlet = "Bor Outlet", Action setup = null, DateTime? day = null)
        {
            // The form is shown before its controls are set, so whatever it does on showing
            // happens first. The values set here are then the ones its report reads.
            f.Show();
            try
            {
                // Both pickers get the same day, making the range a single day.
                f.dateTimePicker1.Value = f.dateTimePicker2.Value = day ?? D;
                f.cbopos.Text = outlet;
                setup?.Invoke();
                f.Report();
                // OpenForms lists the forms in the order they opened, so Last picks the viewer
                // that Report just opened. If none holds a viewer, Last throws and the test fails.
                Form v = Application.OpenForms.Cast<Form>().Last(x => x.Controls.OfType<CrystalReportViewer>().Any());
                var doc = (ReportDocument)v.Controls.OfType<CrystalReportViewer>().First().ReportSource;
                // Closing the viewer keeps a later Run from finding this one. The finally closes
                // the form even when a lookup throws.
                v.Close();
                return doc;
            }
            finally { f.Close(); }
        }

        /// <summary>
        /// Values of a row are joined by spaces and rows by "|". An empty value gives two spaces in
        /// a row, as in "B2  52.5".
        /// </summary>
        static string Rows(ReportDocument doc, params string[] cols) =>
            string.Join("|", doc.Database.Tables[0].Data.Rows.Cast<DataRow>().Select(r => string.Join(" ", cols.Select(c => r[c]))));

        /// <summary>
        /// The detail report lists B1 (210) and B2 (52.5) and drops cancelled B3. The summary shows
        /// one day of 2 bills with 210 + 52.5 = 262.5. R1 is absent because only Bor Outlet is
        /// picked.
        /// </summary>
        [Theory]
        [InlineData(true, "BILL_NO", "B1 210|B2 52.5")]
        [InlineData(false, "Bills", "2 262.5")]
        public void SalesReport_EachBillOrEachDayWithTheCompanyHeader(bool detail, string col, string rows)
        {
            var f = new frmSalesReport();
            var doc = Run(f, setup: () => f.optSummary.Checked = !detail);
            Assert.Equal(rows, Rows(doc, col, "TOTAL"));
            Assert.Equal("RESTAURANT", doc.Subreports[0].Database.Tables[0].Data.Rows[0]["comp_Name"]);
            Assert.EndsWith("FROM 14/03/2030 TO 14/03/2030'", doc.DataDefinition.FormulaFields["header"].Text);
        }

        [Fact]
        public void SaleAndStatistics_LeaveOutNcBillsAndOpenKots()
        {
            // B4 (status Q) is billed and B5 (O) is an open KOT. The expected rows match those of
            // the tests without these bills.
            Bill(93, "B4", "T2", "", "Q", 9302, 1, 50);
            Bill(93, "B5", "T1", "", "O", 9301, 1, 100);
            var f = new frmSalesReport();
            Assert.Equal("2 262.5", Rows(Run(f, setup: () => f.optSummary.Checked = true), "Bills", "TOTAL"));
            Assert.Equal("Bor Soup 1 2 200|Bor Tea 1 1 50", Rows(Run(new frmStatisticsreport()), "ItemName", "KOTs", "Qty", "Amount"));
        }

        [Fact]
        public void Collection_SummaryTotalsEachPaymentMode()
        {
            var f = new frmCollectionReport();
            // The total is made of the receipts of B1 (210) and B2 (52.5). B3 has no receipt, and
            // R1 belongs to the other outlet.
            Assert.Equal("Bor Cash 262.5", Rows(Run(f, setup: () => f.optSummary.Checked = true), "SETT_DESC", "Amount"));
        }

        [Fact]
        public void Statistics_RanksItemsByQuantityLeavingCancelledKots()
        {
            Assert.Equal("Bor Soup 1 2 200|Bor Tea 1 1 50", Rows(Run(new frmStatisticsreport()), "ItemName", "KOTs", "Qty", "Amount"));
        }

        [Fact]
        public void ItemUsage_ListsTheBillsThePickedItemWasBilledIn()
        {
            var f = new frmitemwherebilled();
            // Of the two soup bills, B3 is cancelled, so only B1 with its KOT KB1 remains.
            Assert.Equal("B1 KB1 2 200", Rows(Run(f, setup: () => f.cboitem.Text = "Bor Soup"), "BILL_NO", "ORDER_NO", "Qty", "Amount"));
        }

        [Fact]
        public void TableWiseKot_SummaryPerTable()
        {
            var f = new frmtableWiseKOTreportcs();
            // T1 counts only B1's KOT (200), as B3's cancelled KOT on T1 is left out.
            Assert.Equal("T1 1 200|T2 1 50", Rows(Run(f, setup: () => f.optSummary.Checked = true), "Tbl", "KOTs", "Amount"));
        }

        [Fact]
        public void TableSection_SummaryPerSectionOfTheBillsTable()
        {
            var f = new frmTableSectionReportcs();
            // The sections come from POS_Table_MST: T1 is in Garden (B1, 210) and T2 is in Hall
            // (B2, 52.5).
            Assert.Equal("Garden 1 210|Hall 1 52.5", Rows(Run(f, setup: () => f.optSummary.Checked = true), "Section", "Bills", "TOTAL"));
        }

        [Fact]
        public void AuditLog_ShowsWhatTheProgramLogged()
        {
            // The audit report runs with no outlet and for today, since the entry is written while
            // the test runs. Contains allows for other logged entries around it.
            global.InsertTransactionLog("UPD", "BOR AUDIT", "why", "B1", "S", "T");
            var doc = Run(new frmAuditLog(), "", day: DateTime.Today);
            Assert.Contains("VELRITOR UPD BOR AUDIT why B1", Rows(doc, "UID", "TRN", "Remark", "Reason", "Ref_No").Split('|'));
        }

        [Fact]
        public void LoyaltyLedger_EachGuestsBills()
        {
            // Only B1 carries guest 93, so the ledger has one line.
            Assert.Equal("Bor Guest 9300 B1 210", Rows(Run(new frmLoyaltyLedger()), "GuestName", "Phone", "BILL_NO", "TOTAL"));
        }

        [Fact]
        public void LoyaltySummary_TotalsPerGuest()
        {
            Assert.Equal("Bor Guest 1 210", Rows(Run(new frmLoyaltySummary()), "GuestName", "Bills", "TOTAL"));
        }

        [Fact]
        public void SaleCustomer_EachBillWithItsCustomer()
        {
            // B2 has no guest, so its name is empty.
            Assert.Equal("B1 Bor Guest 210|B2  52.5", Rows(Run(new frmSaleCustomerAgent()), "BILL_NO", "GuestName", "TOTAL"));
        }

        [Fact]
        public void RoomService_OnlyRoomServiceOutletsBills()
        {
            // No outlet is picked, yet only R1 appears, taken from the room-service outlet 94 with
            // its room 101.
            Assert.Equal("Bor Rooms 101 R1 52.5", Rows(Run(new frmRoomServiceSale(), ""), "POS", "Room", "BILL_NO", "TOTAL"));
        }

        [Fact]
        public void DateLock_PinsAUserWithoutTheRightToTheBusinessDate()
        {
            // The user type is set to 0 under a new user ID before the form opens. The first date
            // picker must then be disabled and pinned to Db.Today.
            global.objmain.SetUserTyp(0);
            global.objmain.SetUID("BORUSER");
            var f = new frmSalesReport();
            try
            {
                f.Show();
                Assert.False(f.dateTimePicker1.Enabled);
                Assert.Equal(Db.Today, f.dateTimePicker1.Value.Date);
            }
            finally { f.Close(); Db.Open(); }
        }
    }
}
