/*
 * Drives the report forms end to end on a fixed data set and checks the tables that each report
 * receives. The constructor copies the .rpt layouts next to Application.StartupPath, wipes outlets
 * 91 and 92 with their masters, and seeds four bills with Bill. Run shows a form, sets both dates
 * to D when the form has them, applies the test's setup, clicks the button while Answering
 * collects message boxes, and returns the ReportSource of whichever open form holds a
 * CrystalReportViewer. Rows flattens chosen columns into sorted "|"-joined text, so the row order
 * of a report never affects an assertion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using MiniExcelLibs;
using Restaurant.Reports;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>
    /// The report forms on outlets 91 ("Rpt Outlet") and 92 ("Rpt Other") on 15/01/2030: bills R1 (2 Soup at 100,
    /// 1 Tea at 50) and R2 (1 Soup, discount 10) at 91, S1 (3 Tea) at 92, and R3 cancelled; each line carries the
    /// taxes 1, 2, 3, 4, each bill one 5% tax line of tax 91 and its payment in cash (settlement 91).
    /// </summary>
    public class ReportTests
    {
        static readonly DateTime D = new DateTime(2030, 1, 15);

        public ReportTests()
        {
            Db.Open();
            // Layouts are loaded from beside the running program, here the test runner.
            string rpt = Path.Combine(Application.StartupPath, "RPT");
            Directory.CreateDirectory(rpt);
            // The copies overwrite older ones, so changed layouts are picked up on every run.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RPT"))) File.Copy(f, Path.Combine(rpt, Path.GetFileName(f)), true);
            // The _MOD tables already carry their full names, and the rest take the _TRN suffix.
            foreach (string t in new[] { "ORDER", "ITEM", "BILL", "REC", "TAX", "ORDER_TRN_MOD", "ITEM_TRN_MOD" })
                Db.Exec("delete from POS_" + (t.EndsWith("MOD") ? t : t + "_TRN") + " where POSID in (91,92)");
            foreach (string sql in new[] {
                "delete from POS_POS_MST where ID in (91,92)", "delete from POS_GROUP_MST where ID=91", "delete from POS_CAT_MST where ID=91",
                "delete from POS_KIT_MST where ID=91", "delete from POS_ITEM_MST where ID in (9101,9102)", "delete from POS_TAXCODE where ID=91",
                "delete from POS_SETTLEMENT_MST where ID=91", "delete from POS_EMP_MST where USERID='RPTCASH'", "delete from POS_INV_ITEM_TRN where Code=9101",
                "insert into POS_POS_MST(ID,Property_ID,POS_DESC,POS_TYP,Status) values(91,@p0,'Rpt Outlet',0,'X')",
                "insert into POS_POS_MST(ID,Property_ID,POS_DESC,POS_TYP,Status) values(92,@p0,'Rpt Other',0,'X')",
                "insert into POS_GROUP_MST(ID,Grp_Desc) values(91,'Rpt Group')", "insert into POS_CAT_MST(ID,CAT_DESC,GRPID) values(91,'Rpt Cat',91)",
                "insert into POS_KIT_MST(ID,KIT_DESC) values(91,'Rpt Kit')",
                "insert into POS_ITEM_MST(ID,Item_Desc,CATID,KITID,Item_Cost,Item_Open) values(9101,'Rpt Soup',91,91,40,0)",
                "insert into POS_ITEM_MST(ID,Item_Desc,CATID,KITID,Item_Cost,Item_Open) values(9102,'Rpt Tea',91,91,10,0)",
                "insert into POS_TAXCODE(ID,TaxName) values(91,'Rpt GST')", "insert into POS_SETTLEMENT_MST(ID,SETT_DESC,SETT_TYP,Status) values(91,'Rpt Cash','C','A')",
                "insert into POS_EMP_MST(USERID,Name,DESG) values('RPTCASH','Rpt Cashier','Cashier')" })
                Db.Exec(sql, global.objmain.Get_PropertyId());
            // R1 comes to 2 × 100 + 1 × 50 = 250 taxable, 12.5 tax and a total of 262.5.
            Bill(91, "R1", "P", (9101, 2, 100), (9102, 1, 50));
            Bill(91, "R2", "P", (9101, 1, 100));
            Bill(92, "S1", "P", (9102, 3, 50));
            Bill(91, "R3", "C", (9102, 1, 50));
            // The discount and the RPTCASH cashier on R2 are what the discounted-bill and
            // user-wise reports pick up.
            Db.Exec("update POS_BILL_TRN set DISC=10,UID='RPTCASH' where BILL_NO='R2'");
        }

        static void Bill(int pos, string bill, string sts, params (int item, double qty, double rate)[] lines)
        {
            // Example: S1 is 3 × 50 = 150, so its tax is 7.5 and its total 157.5.
            double amt = lines.Sum(l => l.qty * l.rate);
            // @p0 property, @p1 outlet, @p2 date, @p3 bill, @p4 order and bill status (C for
            // cancelled, otherwise B), @p5 taxable, @p6 5% tax, @p7 KOT number "K" + bill.
            object[] v = { global.objmain.Get_PropertyId(), pos, D, bill, sts == "C" ? "C" : "B", amt, amt * 0.05, "K" + bill };
            // Bill_No ties the KOT to its bill, and Time is set to the bill date.
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Pax,STS,Time,UID,Bill_No) values(@p0,@p1,@p2,@p7,'T1','VELRITOR',2,@p4,@p2,'VELRITOR',@p3)", v);
            for (int i = 0; i < lines.Length; i++)
                Db.Exec("insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,Order_Rate,ITEM_DISC,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,GRPID,STS) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p7,0,1,2,3,4,91,'')",
                    v[0], pos, D, v[7], i + 1, lines[i].item, lines[i].qty, lines[i].rate);
            Db.Exec("insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,Taxable,TAX1,TAX2,TAX3,TAX4,TOTAL,STS,UID,Time,DISC,IPADD) values(@p0,@p1,@p2,@p3,@p5,1,2,3,4,@p5+@p6,@p4,'VELRITOR',@p2,0,'10.9.1.1')", v);
            // The cash receipt equals the bill total, so the payment total of R1, R2 and S1 is
            // 262.5 + 105 + 157.5 = 525.
            Db.Exec("insert into POS_REC_TRN(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,UID,IPADD) values(@p0,@p1,@p2,@p3,91,@p5+@p6,'B','VELRITOR','10.9.1.1')", v);
            Db.Exec("insert into POS_TAX_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT) values(@p0,@p1,@p2,@p3,91,@p5,@p6)", v);
        }

        /// <summary>
        /// First throws when no control has the name, which fails the test at once.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();

        /// <summary>Shows the form, sets it up and clicks the button; returns the report the viewer got (no error box may show).</summary>
        static ReportDocument Run(Form f, Action<Form> setup, string button = "btnok")
        {
            try
            {
                var msgs = Db.Answering(() =>
                {
                    f.Show();
                    // Only forms that have date pickers get both dates set to D.
                    if (f.Controls.Find("dateTimePicker1", true).Any()) { C<DateTimePicker>(f, "dateTimePicker1").Value = D; C<DateTimePicker>(f, "dateTimePicker2").Value = D; }
                    setup(f);
                    C<Button>(f, button).PerformClick();
                });
                Form v = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Controls.OfType<CrystalReportViewer>().Any());
                // doc is null when no viewer opened, as in the Excel test.
                var doc = (ReportDocument)v?.Controls.OfType<CrystalReportViewer>().First().ReportSource;
                v?.Close();
                // Asserted after both forms are closed, so a failure leaves no window behind.
                Assert.Empty(msgs);
                return doc;
            }
            finally { f.Close(); }
        }

        /// <summary>
        /// Each row's values are joined with spaces and the rows are sorted before joining, so "|"
        /// separates rows in alphabetical order.
        /// </summary>
        static string Rows(DataTable t, params string[] cols) =>
            string.Join("|", t.Rows.Cast<DataRow>().Select(r => string.Join(" ", cols.Select(c => r[c]))).OrderBy(s => s));

        [Theory]
        [InlineData("", "Rpt Other Rpt Tea 3 150|Rpt Outlet Rpt Soup 1 100|Rpt Outlet Rpt Soup 2 200|Rpt Outlet Rpt Tea 1 50")]
        [InlineData("Rpt Outlet", "Rpt Outlet Rpt Soup 1 100|Rpt Outlet Rpt Soup 2 200|Rpt Outlet Rpt Tea 1 50")]
        public void ItemSales_ListsTheRangesBilledLines(string outlet, string rows)
        {
            var doc = Run(new frmItemSalesReport { ReportFlag = "I" }, f => C<ComboBox>(f, "cbopos").Text = outlet);
            Assert.IsType<RERP_ITEM_SALES>(doc);
            Assert.Equal(rows, Rows(doc.Database.Tables["ItemSalesReport"].Data, "POS", "ItemName", "SaleQty", "SaleValue"));
        }

        [Fact]
        public void ItemTax_GivesEachLinesFourTaxesInOrder()
        {
            // The same order number cancelled the day before leaves this day's order in.
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,STS) values(@p0,92,@p1,'KS1','C')", global.objmain.Get_PropertyId(), D.AddDays(-1));
            // Kitchen grouping on outlet 92, from the day before D to D.
            var doc = Run(new frmItemSalesReport { ReportFlag = "T" }, f => { C<RadioButton>(f, "optKitchen").Checked = true; C<ComboBox>(f, "cbopos").Text = "Rpt Other"; C<DateTimePicker>(f, "dateTimePicker1").Value = D.AddDays(-1); });
            // Only S1's line of 3 × 50 = 150 is shown, with taxes 1, 2, 3 and 4 in that order.
            Assert.Equal("Rpt Tea 150 1 2 3 4", Rows(doc.Database.Tables[0].Data, "ItemName", "Amount", "tax1", "tax2", "tax3", "tax4"));
        }

        [Fact]
        public void ItemProfit_CostsRetailItemsAtTheirAveragePurchaseRate()
        {
            Db.Exec("insert into POS_INV_ITEM_TRN(Code,TRN_TYPE,DT,qty,Rate,Disc) values(9101,'PU',@p0,10,30,0)", D);
            // The expected soup cost of 37.5 fits 10 at 30 plus 10 at 50 less 10%: (300 + 450) /
            // 20. Tea has no purchases and uses its master cost of 10.
            Db.Exec("insert into POS_INV_ITEM_TRN(Code,TRN_TYPE,DT,qty,Rate,Disc) values(9101,'MR',@p0,10,50,10)", D);
            string op = Main.objmain.OperationType;
            // The value is restored in finally so other tests see the old setting.
            Main.objmain.OperationType = "O";
            try
            {
                var doc = Run(new frmItemSalesReport { ReportFlag = "M" }, f => C<ComboBox>(f, "cbopos").Text = "Rpt Outlet");
                Assert.Equal("Rpt Soup 1 100 37.5|Rpt Soup 2 200 75|Rpt Tea 1 50 10", Rows(doc.Database.Tables[0].Data, "ItemName", "qty", "SalVal", "CostVal"));
            }
            finally { Main.objmain.OperationType = op; }
        }

        [Fact]
        public void ItemProfit_CostsItemsAtTheCostTypedInTheItemMaster()
        {
            Db.Exec("delete from POS_ITEM_MST where Item_Desc like 'Rpt Made %'");
            foreach (var (name, cost) in new[] { ("Rpt Made Soup", "30"), ("Rpt Made Tea", "10") })
                using (var frm = Db.Shown(new frmItemMasterDetail()))
                {
                    frm.SetField("Item_Desc", name);
                    frm.SetField("Item_Cost", cost);
                    // SaveRow returns an empty text when the item is saved.
                    Assert.Equal("", frm.SaveRow());
                }
            int Item(string name) => Convert.ToInt32(Db.Scalar("select ID from POS_ITEM_MST where Item_Desc=@p0", name));
            Bill(92, "S2", "P", (Item("Rpt Made Soup"), 2, 100), (Item("Rpt Made Tea"), 3, 40));
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,STS) values(@p0,92,@p1,'KS1','C')", global.objmain.Get_PropertyId(), D.AddDays(-1));
            var doc = Run(new frmItemSalesReport { ReportFlag = "M" }, f => { C<ComboBox>(f, "cbopos").Text = "Rpt Other"; C<DateTimePicker>(f, "dateTimePicker1").Value = D.AddDays(-1); });
            // Costs are quantity times master cost: 2 × 30 = 60, 3 × 10 = 30, and S1's tea 3 × 10
            // = 30.
            Assert.Equal("Rpt Made Soup 2 200 60|Rpt Made Tea 3 120 30|Rpt Tea 3 150 30", Rows(doc.Database.Tables[0].Data, "ItemName", "qty", "SalVal", "CostVal"));
        }

        [Fact]
        public void ItemSales_ExcelWritesOneRowPerItemToASheet()
        {
            string sheet = null;
            // Captures the path of the written sheet instead of opening it.
            ReportSheet.Open = p => sheet = p;
            // No viewer opens when Excel is ticked, so Run returns null.
            Assert.Null(Run(new frmItemSalesReport { ReportFlag = "I" }, f => C<CheckBox>(f, "chkexcel").Checked = true));
            var rows = MiniExcel.Query(sheet).Cast<IDictionary<string, object>>().Select(r => string.Join(" ", r.Values)).ToList();
            Assert.Equal("Item Sales Report From 15/01/2030 to 15/01/2030", rows[1].Trim());
            // With no outlet picked, quantities are summed per item over both outlets: tea is 1
            // from R1 plus 3 from S1 = 4, at 200.
            Assert.Contains("Rpt Outlet  9101 Rpt Soup 3 300 0 0", rows);
            Assert.Contains("Rpt Outlet  9102 Rpt Tea 4 200 0 0", rows);
        }

        [Theory]
        [InlineData("optDetail", "Rpt Outlet", "R1 Rpt GST 250 12.5|R2 Rpt GST 100 5")]
        [InlineData("optSummary", "", " Rpt GST 500 25")]
        public void TaxCollection_PerBillAndTaxOrPerTax(string option, string outlet, string rows)
        {
            var doc = Run(new frmTaxCollectionReport(), f => { C<RadioButton>(f, option).Checked = true; C<ComboBox>(f, "cbopos").Text = outlet; }, "btnOK");
            DataTable t = doc.Database.Tables["TaxCollection"].Data;
            // The per-tax summary has no BILL_NO column. An empty one is added so Rows can read
            // it, which leaves the leading space in the summary row.
            if (!t.Columns.Contains("BILL_NO")) t.Columns.Add("BILL_NO");
            // The summary totals 250 + 100 + 150 = 500 taxable and 12.5 + 5 + 7.5 = 25 tax,
            // without cancelled R3.
            Assert.Equal(rows, Rows(t, "BILL_NO", "TaxName", "Taxable", "Tax"));
        }

        [Fact]
        public void TaxCollection_SummaryWithPaymentAddsTheBillsPayments()
        {
            var doc = Run(new frmTaxCollectionReport(), f => C<RadioButton>(f, "optsummarypayment").Checked = true, "btnOK");
            // The payment subreport sums the cash receipts of R1, R2 and S1.
            Assert.Equal("Rpt Cash 525", Rows(doc.Subreports[1].Database.Tables[0].Data, "SETT_DESC", "Amount"));
        }

        [Fact]
        public void UserWiseSale_PicksACashierAndListsTheirBills()
        {
            var doc = Run(new frmCashierStewardReport { Text = "User Wise Sale Report" }, f => C<ComboBox>(f, "cbocashier").Text = "Rpt Cashier");
            // R2 is 100 plus 5 tax. The discount stays out of the total because TOTAL was not
            // changed.
            Assert.Equal("R2 105", Rows(doc.Database.Tables[0].Data, "Bill_No", "total"));
        }

        [Fact]
        public void BillRegister_AnOutletTypedThatIsNotListedHasNoBills()
        {
            // Clears the selection first so the typed text is the only outlet value.
            var doc = Run(new frmBillRegister(), f => { C<ComboBox>(f, "cbopos").SelectedIndex = -1; C<ComboBox>(f, "cbopos").Text = "No Such Outlet"; });
            Assert.Equal(0, doc.Database.Tables[0].Data.Rows.Count);
        }

        [Fact]
        public void StewardWiseSale_AtCostPriceRunsAgainAfterAnItemWithoutCostFailedIt()
        {
            // A missing cost on tea makes the first cost-price run show one message box.
            Db.Exec("update POS_ITEM_MST set Item_Cost=null where ID=9102");
            Action<Form> atCost = f => { C<ComboBox>(f, "cbopos").Text = "Rpt Outlet"; C<ComboBox>(f, "cboValuation").Text = "Cost Price"; };
            var failed = new frmCashierStewardReport { Text = "Steward Wise Sale Report" };
            Assert.Single(Db.Answering(() =>
            {
                failed.Show();
                C<DateTimePicker>(failed, "dateTimePicker1").Value = C<DateTimePicker>(failed, "dateTimePicker2").Value = D;
                atCost(failed);
                C<Button>(failed, "btnok").PerformClick();
            }));
            failed.Close();
            Db.Exec("update POS_ITEM_MST set Item_Cost=10 where ID=9102");
            var doc = Run(new frmCashierStewardReport { Text = "Steward Wise Sale Report" }, atCost);
            // Soup at cost 40 for quantities 1 and 2, and tea at 10 for R1's one cup. R3 is left
            // out as cancelled.
            Assert.Equal("Rpt Soup 40|Rpt Soup 80|Rpt Tea 10", Rows(doc.Database.Tables[0].Data, "ITEM_DESC", "amt"));
        }

        [Fact]
        public void Miscellaneous_DiscountedBillsOfTheOutletPicked()
        {
            // The report flag is global and is read when the form opens, so it is set before the
            // form is created.
            global.objmain.Set_reportflag("DISBILL");
            var doc = Run(new frmmiscellaneousreport(), f => { C<ComboBox>(f, "cbopos").Text = "Rpt Outlet"; C<RadioButton>(f, "optSummary").Checked = true; });
            Assert.Equal("R2 10", Rows(doc.Database.Tables[0].Data, "Bill_No", "DISC"));
        }

        [Fact]
        public void Miscellaneous_KotModificationSummaryOfOneOutletListsReductions()
        {
            Db.Exec("insert into POS_ORDER_TRN(POSID,DT,ORDER_NO,STS,Time) values(91,@p0,'KM','O',@p0)", D);
            Db.Exec("insert into POS_ITEM_TRN(POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY) values(91,@p0,'KM',1,9101,3)", D);
            // Copies the KOT as it stood with quantity 3 into the modification table, and the
            // extra column takes 1.
            Db.Exec("insert into POS_ORDER_TRN_MOD select *,1 from POS_ORDER_TRN where POSID=91 and ORDER_NO='KM'");
            Db.Exec("update POS_ORDER_TRN_MOD set Remark='less',DV_Time=@p0 where POSID=91", D);
            Db.Exec("insert into POS_ITEM_TRN_MOD select *,null,1 from POS_ITEM_TRN where POSID=91 and ORDER_NO='KM'");
            // The current quantity drops to 1, so the summary shows 1 − 3 = −2.
            Db.Exec("update POS_ITEM_TRN set ITEM_QTY=1 where POSID=91 and ORDER_NO='KM'");
            global.objmain.Set_reportflag("ORDMOD");
            var doc = Run(new frmmiscellaneousreport(), f => { C<ComboBox>(f, "cbopos").Text = "Rpt Outlet"; C<RadioButton>(f, "optSummary").Checked = true; });
            Assert.Equal("KM Rpt Soup -2", Rows(doc.Database.Tables[0].Data, "orderno", "itemname", "itemqty"));
        }

        [Fact]
        public void Miscellaneous_KotRegisterSummaryPassesOverAKotWithNoLines()
        {
            // KOT KE has no lines, so it adds no row. Only the KOTs from Bill appear.
            Db.Exec("insert into POS_ORDER_TRN(POSID,DT,ORDER_NO,STS,Time) values(91,@p0,'KE','O',@p0)", D);
            global.objmain.Set_reportflag("ORDREG");
            var doc = Run(new frmmiscellaneousreport(), f => { C<ComboBox>(f, "cbopos").Text = "Rpt Outlet"; C<RadioButton>(f, "optSummary").Checked = true; });
            Assert.Equal("KR1 Rpt Soup 2|KR1 Rpt Tea 1|KR2 Rpt Soup 1|KR3 Rpt Tea 1", Rows(doc.Database.Tables[0].Data, "orderno", "itemname", "itemqty"));
        }

        [Fact]
        public void SaleSummary_Format2OfARangeWithoutBillsRoundsOffNought()
        {
            var doc = Run(new frmSaleSummary(), f =>
            {
                C<RadioButton>(f, "optFormat2").Checked = true;
                // The day after D has no bills, yet the round-off row is still there, with 0.
                C<DateTimePicker>(f, "dateTimePicker1").Value = C<DateTimePicker>(f, "dateTimePicker2").Value = D.AddDays(1);
            });
            Assert.Equal("Round Off 0", Rows(doc.Subreports[2].Database.Tables[0].Data, "Head", "Amount"));
        }

        [Fact]
        public void SaleSummary_KeepsToTheCurrentProperty()
        {
            // This bill belongs to the next property. Its 0.4 round-off and 2.5 tax must not
            // appear in the totals.
            Db.Exec("insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TOTAL,ROUNDOFF,STS) values(@p0,92,@p1,'O1',50,0.4,'P')", global.objmain.Get_PropertyId() + 1, D);
            Db.Exec("insert into POS_TAX_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT) values(@p0,92,@p1,'O1',91,50,2.5)", global.objmain.Get_PropertyId() + 1, D);
            var doc = Run(new frmSaleSummary(), f => C<RadioButton>(f, "optFormat2").Checked = true);
            // The group total is 250 + 100 + 150 = 500, and GST is 25, without the other
            // property's 2.5.
            Assert.Equal("Round Off 0|Rpt Group 500|Rpt GST 25", Rows(doc.Subreports[2].Database.Tables[0].Data, "Head", "Amount"));
            doc = Run(new frmSaleSummary(), f => C<RadioButton>(f, "optFormat1").Checked = true);
            // Format 1 lists all four bills, cancelled R3 included, and does not list O1.
            Assert.Equal("R1|R2|R3|S1", Rows(doc.Database.Tables[0].Data, "BillNo"));
        }

        [Fact]
        public void Miscellaneous_NcSummaryOfAGroupTotalsOnlyThatGroupsLines()
        {
            Db.Exec("delete from POS_ITEM_MST where ID=9103");
            // The juice has no group, so its 2 × 20 = 40 is left out of the group total.
            Db.Exec("insert into POS_ITEM_MST(ID,Item_Desc) values(9103,'Rpt Juice')");
            Db.Exec("insert into POS_ORDER_TRN(POSID,DT,ORDER_NO,STS,Comp_Guest,Time) values(91,@p0,'KQ','Q','Owner',@p0)", D);
            Db.Exec("insert into POS_ITEM_TRN(POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,STS) values(91,@p0,'KQ',1,9101,1,100,'Q')", D);
            Db.Exec("insert into POS_ITEM_TRN(POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,STS) values(91,@p0,'KQ',2,9103,2,20,'Q')", D);
            global.objmain.Set_reportflag("COMP");
            var doc = Run(new frmmiscellaneousreport(), f => { C<ComboBox>(f, "cbogroup").Text = "Rpt Group"; C<RadioButton>(f, "optSummary").Checked = true; });
            // Only the soup line in Rpt Group counts, at 1 × 100.
            Assert.Equal("KQ 100", Rows(doc.Database.Tables[0].Data, "Order_No", "Total"));
        }

        [Fact]
        public void SaleSummary_EnterOnTheLastFieldStaysThere()
        {
            var f = new frmSaleSummary();
            try
            {
                f.Show();
                f.ActiveControl = C<RadioButton>(f, "optFormat2");
                // OnKeyDown is protected, so it is invoked by reflection to press Enter on the
                // form.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Same(C<RadioButton>(f, "optFormat2"), f.ActiveControl);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ReceiptPrinter_TerminalCollectionKeepsToTheTickedOutlet()
        {
            var f = new frmReceiptPrinterReport();
            string text = "";
            Run(f, x =>
            {
                C<MonthCalendar>(x, "monthCalendar1").SetDate(D);
                C<MonthCalendar>(x, "monthCalendar2").SetDate(D);
                var pos = C<CheckedListBox>(x, "lstpos");
                pos.SetItemChecked(pos.Items.Cast<DataRowView>().ToList().FindIndex(r => r["ID"].ToString() == "91"), true);
                C<RadioButton>(x, "optterminal").Checked = true;
                C<RadioButton>(x, "optcoll").Checked = true;
                var ips = C<CheckedListBox>(x, "checkedListBox1");
                // Ticks the terminal address that Bill writes on every bill.
                ips.SetItemChecked(ips.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "10.9.1.1"), true);
                // The report text goes into the rich text box, so its last change is captured.
                C<RichTextBox>(x, "richTextBox1").TextChanged += (s, e) => text = ((Control)s).Text;
            }, "btnshow");
            Assert.Contains("R1", text);
            Assert.DoesNotContain("S1", text);
            // 262.5 (R1) + 105 (R2) + 52.5 (R3) = 420.00, all from outlet 91 and this terminal. S1
            // belongs to outlet 92.
            Assert.Contains("Grand Total:            420.00", text);
        }
    }
}
