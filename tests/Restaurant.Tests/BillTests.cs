/*
 * Drives the bill screens end to end against the database on an outlet of its own. The constructor
 * finds or creates the config row, the outlet, two items, two settlement modes and the lines of
 * tax structure 9101, and then clears the outlet's transaction rows. Each test writes KOT rows
 * directly, calls a form's handlers, and checks the rows the form wrote. Billed chains Kot and
 * frmBillGen, so most tests start from a billed table with a sub-total of 500 and a total of 525.
 * Clean runs in both the constructor and Dispose.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Restaurant;
using Xunit;

using static Restaurant.Tests.Db;

namespace Restaurant.Tests
{
    /// <summary>The bill screens on an outlet of their own ("Bill Test", inactive) with KOTs of tax structure 9101 (2.5% + 2.5%).</summary>
    public class BillTests : IDisposable
    {
        /// <summary>
        /// These are IDs looked up by name in the constructor, not fixed numbers, so they can
        /// differ from one database to another.
        /// </summary>
        readonly int pos, itemA, itemB;
        /// <summary>
        /// This is the same value Db.Open sets as the system date, so the screens treat the KOTs
        /// and bills written here as today's.
        /// </summary>
        readonly DateTime today = Db.Today;

        /// <summary>
        /// Runs before every test. Each insert is guarded by a lookup by name or code, so repeated
        /// runs on one database reuse the rows already there instead of duplicating them.
        /// </summary>
        public BillTests()
        {
            Db.Open();
            if (Convert.ToInt32(Db.Scalar("select count(*) from POS_Config")) == 0) Db.Exec("insert into POS_Config(DAY_REFNO) values('D000001')");
            // Tax names are filled in only while TAX1 is null. This must run before the tax codes
            // at 33, which copy their names from these columns.
            Db.Exec("update POS_Config set TAX1='CGST',TAX2='SGST',TAX3='VAT',TAX4='SC' where TAX1 is null");
            // The outlet is found by POS_DESC "Bill Test". The code and status only apply when the
            // row is first created.
            pos = Id("POS_POS_MST", "POS_DESC", "Bill Test", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status) values('BT',@p0,0,'X')");
            itemA = Id("POS_ITEM_MST", "Item_Desc", "BT Soup", "insert into POS_ITEM_MST(Item_Desc,Item_Open) values(@p0,0)");
            itemB = Id("POS_ITEM_MST", "Item_Desc", "BT Curry", "insert into POS_ITEM_MST(Item_Desc,Item_Open) values(@p0,0)");
            // The settlement test finds its cash and card rows by these two descriptions, so they
            // must stay as written.
            Id("POS_SETTLEMENT_MST", "SETT_DESC", "BT Cash", "insert into POS_SETTLEMENT_MST(SETT_DESC,SETT_TYP,Status) values(@p0,'C','A')");
            Id("POS_SETTLEMENT_MST", "SETT_DESC", "BT Card", "insert into POS_SETTLEMENT_MST(SETT_DESC,SETT_TYP,Status) values(@p0,'R','A')");
            // Creates tax codes BT1 and BT2, each 2.5% of the value in structure 9101. A 500
            // taxable amount therefore gives 12.5 per tax, 25 in all, and 525 as the total.
            for (int i = 1; i <= 2; i++)
                if (Convert.ToInt32(Db.Scalar("select count(*) from POS_TAXCODE where TaxCode=@p0", "BT" + i)) == 0)
                {
                    // The tax name is selected from column TAX1 or TAX2 of POS_Config, matching
                    // the loop index.
                    Db.Exec("insert into POS_TAXCODE(TaxCode,TaxName,Status) select @p0,TAX" + i + ",'A' from POS_Config", "BT" + i);
                    // The structure line is written only together with a new tax code, so 9101
                    // does not gain duplicate lines across runs.
                    Db.Exec("insert into POS_taxstrutrn(taxstrucode,TaxSrNo,taxcode,CalcType,factor,TaxOn) values('9101',@p0,@p1,'E',2.5,'Val')", i, "BT" + i);
                }
            // The screens read the current outlet from the session, so they see only this outlet's
            // tables and bills.
            global.objmain.Set_strPosCode(pos.ToString());
            // Removes the outlet's rows left by any earlier run, so the counts in the asserts see
            // only the current test's rows.
            Clean();
        }

        public void Dispose() => Clean();

        /// <summary>
        /// Deletes this outlet's rows from the ORDER, ITEM, BILL, REC and TAX tables and their _HIS
        /// copies, and from the _MOD copies of ORDER, ITEM and BILL only. That is 13 tables, each
        /// filtered by POSID.
        /// </summary>
        void Clean()
        {
            foreach (string t in new[] { "ORDER", "ITEM", "BILL", "REC", "TAX" })
                foreach (string h in new[] { "", "_HIS", "_MOD" })
                    if (h != "_MOD" || t == "ORDER" || t == "ITEM" || t == "BILL") Db.Exec("delete from POS_" + t + "_TRN" + h + " where POSID=@p0", pos);
        }

        /// <summary>
        /// Writes one KOT as an order row plus a single line with S_NO 1, bypassing the KOT screen.
        /// The order is open ('O'), for 2 pax, on tax 9101 with no discount, and ITEM_AMT = qty ×
        /// rate (2 × 100 = 200). The h argument selects the live or _HIS tables, and days shifts
        /// the date from today.
        /// </summary>
        void Kot(string tbl, string order, int item, double qty, double rate, string h = "", int days = 0)
        {
            // @p2 fills both DT and Time, so the order time is the date at midnight.
            Db.Exec("insert into POS_ORDER_TRN" + h + "(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Pax,STS,Time) values(@p0,@p1,@p2,@p3,@p4,'VELRITOR',2,'O',@p2)", global.objmain.Get_PropertyId(), pos, today.AddDays(days), order, tbl);
            Db.Exec("insert into POS_ITEM_TRN" + h + "(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,TAXID,STS,ITEM_TYP) values(@p0,@p1,@p2,@p3,1,@p4,@p5,@p6,@p7,0,9101,'','N')",
                global.objmain.Get_PropertyId(), pos, today.AddDays(days), order, item, qty, rate, qty * rate);
        }

        /// <summary>Bills a table of two KOTs (2 x 100 and 1 x 300) through the bill generation screen.</summary>
        string Billed(string tbl)
        {
            // The two KOTs total 200 + 300 = 500, which bills as 525 with the two 2.5% taxes.
            Kot(tbl, tbl + "-1", itemA, 2, 100);
            Kot(tbl, tbl + "-2", itemB, 1, 300);
            var frm = new frmBillGen();
            // The table is chosen before Save, so the form bills this table's open KOTs.
            frm.cbotable.Text = tbl;
            frm.btnSave_Click(null, null);
            // Save stamps Bill_No on each KOT it bills, so the new bill number is read back from
            // the first one.
            return (string)Db.Scalar("select Bill_No from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, tbl + "-1");
        }

        static int N(string sql, params object[] v) => Convert.ToInt32(Db.Scalar(sql, v));

        /// <summary>
        /// The h argument selects the _HIS or _MOD table. Rows[0] throws when no such bill exists,
        /// which fails the test.
        /// </summary>
        DataRow Bill(string bill, string h = "") => Db.Table("select * from POS_BILL_TRN" + h + " where POSID=@p0 and BILL_NO=@p1", pos, bill).Rows[0];

        [Fact]
        public void BillGen_BillsTheTablesKotsWithTaxes()
        {
            Kot("BT1", "BT1-1", itemA, 2, 100);
            Kot("BT1", "BT1-2", itemB, 1, 300);
            var frm = new frmBillGen();
            frm.cbotable.Text = "BT1";
            // Before saving, the last row of the totals grid already shows the formatted total,
            // 500 + 12.5 + 12.5 = 525.00.
            Assert.Equal("525.00", frm.grdTotal.Rows[frm.grdTotal.Rows.Count - 1].Cells[1].Value);
            string next = (string)Db.Scalar("select BILL_REFNO from POS_Config");
            frm.btnSave_Click(null, null);

            DataRow b = Bill(next);
            // Sub-total and taxable are both 500, each tax is 2.5% of 500 = 12.5, there is no
            // round-off, and the total is 525.
            Assert.Equal(new object[] { "B", "BT1", 500.0, 500.0, 12.5, 12.5, 0.0, 525.0 }, new[] { b["STS"], b["Tbl"], b["SUB_TOTAL"], b["Taxable"], b["TAX1"], b["TAX2"], b["ROUNDOFF"], b["TOTAL"] });
            Assert.Equal(global.GenNextNumber(next), Db.Scalar("select BILL_REFNO from POS_Config"));
            Assert.Equal(2, N("select count(*) from POS_ORDER_TRN where POSID=@p0 and Bill_No=@p1 and STS='B'", pos, next));
            // The two tax codes' amounts over the whole bill sum to 12.5 + 12.5 = 25.
            Assert.Equal(25.0, Convert.ToDouble(Db.Scalar("select sum(TAXAMT) from POS_TAX_TRN where POSID=@p0 and BILL_NO=@p1", pos, next)));
            // Line taxes are kept per KOT line: 2.5% of the 200 soup line is 5.
            Assert.Equal(5.0, Convert.ToDouble(Db.Scalar("select ITEM_TAX1 from POS_ITEM_TRN where POSID=@p0 and ORDER_NO='BT1-1'", pos)));
        }

        [Fact]
        public void Settlement_InCashAndCard_ThenUndone()
        {
            // The 525 bill is settled as 325 in cash plus 200 on card.
            string bill = Billed("BT2");
            var frm = new frmBillSettlement();
            frm.cboSettPOS.SelectedValue = pos;
            frm.cboSettBillNo.Text = bill;
            // The grid's data source is a DataTable of settlement modes, so amounts are entered by
            // editing its rows.
            var modes = (DataTable)frm.grdSett.DataSource;
            // Every mode other than the two test modes is set to DBNull, so only cash and card are
            // settled.
            foreach (DataRow r in modes.Rows) r["Amount"] = r["Mode"].Equals("BT Cash") ? 325.0 : r["Mode"].Equals("BT Card") ? 200.0 : (object)DBNull.Value;
            modes.Select("Mode='BT Card'")[0]["Card_No"] = "4111";
            frm.btnOK_Click(null, null);
            Assert.Equal("P", Bill(bill)["STS"]);
            // Ordering by amount puts the card row (200) before the cash row (325).
            DataTable rec = Db.Table("select b.SETT_DESC,a.Amount,a.CC_No from POS_REC_TRN a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.SETT_TYP='B' and a.POSID=@p0 and a.BILL_NO=@p1 order by a.Amount", pos, bill);
            // The cash row has no card number, so its joined text ends with a space.
            Assert.Equal("BT Card 200 4111|BT Cash 325 ", string.Join("|", rec.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2])));

            // Tab 3 turns the same OK handler into undoing the settlement, which returns the bill
            // to 'B' and removes its receipt rows.
            frm.tabControl1.SelectedIndex = 3;
            frm.cboSettBillNo.Text = bill;
            frm.btnOK_Click(null, null);
            Assert.Equal("B", Bill(bill)["STS"]);
            // This counts every receipt row of the outlet, not just this bill's.
            Assert.Equal(0, N("select count(*) from POS_REC_TRN where POSID=@p0", pos));
        }

        [Fact]
        public void Cancellation_WithReason_ThenUndone()
        {
            string bill = Billed("BT3");
            var frm = new frmBillSettlement();
            // Tab 1 makes OK cancel the bill. The reason is stored in the bill's Remark, and both
            // of its KOTs are marked 'C'.
            frm.tabControl1.SelectedIndex = 1;
            frm.cboSettPOS.SelectedValue = pos;
            frm.cboSettBillNo.Text = bill;
            frm.txtReason.Text = "Wrong table";
            frm.btnOK_Click(null, null);
            Assert.Equal(new object[] { "C", "Wrong table" }, new[] { Bill(bill)["STS"], Bill(bill)["Remark"] });
            Assert.Equal(2, N("select count(*) from POS_ORDER_TRN where POSID=@p0 and STS='C'", pos));

            // Tab 2 undoes the cancellation, which returns the bill and both KOTs to 'B'.
            frm.tabControl1.SelectedIndex = 2;
            frm.cboSettBillNo.Text = bill;
            frm.btnOK_Click(null, null);
            Assert.Equal("B", Bill(bill)["STS"]);
            Assert.Equal(2, N("select count(*) from POS_ORDER_TRN where POSID=@p0 and STS='B'", pos));
        }

        [Fact]
        public void BillModify_ChangesAQuantity_KeepingThePreviousRows()
        {
            string bill = Billed("BT4");
            // The form is shown because the test edits its grid through the grid's editing
            // control.
            var frm = Db.Shown(new frmbillmodification());
            frm.cboPOS.SelectedValue = pos;
            frm.cboBillNo.Text = bill;
            // The quantity is typed into the grid and left in edit, as a user does before Save.
            frm.grd.CurrentCell = frm.grd.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ORDER_NO"].Value.Equals("BT4-1")).Cells["ITEM_QTY"];
            // The edit is never committed, so Save has to pick up the value still held in the
            // editing control.
            frm.grd.BeginEdit(true);
            frm.grd.EditingControl.Text = "1";
            frm.txtReason.Text = "Guest changed order";
            frm.btnSave_Click(null, null);
            frm.Close();
            // With the soup line at 1 × 100, the sub-total is 100 + 300 = 400, and 400 plus 2 ×
            // 2.5% gives 420.
            Assert.Equal(420.0, Bill(bill)["TOTAL"]);
            // The first modification copies the bill as it stood into _MOD with SNO 1, keeping the
            // old total of 525.
            Assert.Equal(525.0, Db.Scalar("select TOTAL from POS_BILL_TRN_MOD where POSID=@p0 and BILL_NO=@p1 and SNO=1", pos, bill));
            Assert.Equal(2.0, Db.Scalar("select ITEM_QTY from POS_ITEM_TRN_MOD where POSID=@p0 and Bill_No=@p1 and SN=1 and ORDER_NO='BT4-1'", pos, bill));
            // Both KOTs of the bill are copied to the order _MOD table under SNO 1.
            Assert.Equal(2, N("select count(*) from POS_ORDER_TRN_MOD where POSID=@p0 and Bill_No=@p1 and SNO=1", pos, bill));
            // The Bill Modification Report (Detail) shows the change.
            global.objmain.Set_reportflag("BILLMOD");
            var rpt = Db.Shown(new Reports.frmmiscellaneousreport());
            foreach (string d in new[] { "dateTimePicker1", "dateTimePicker2" }) ((DateTimePicker)rpt.Controls.Find(d, true)[0]).Value = today;
            ((RadioButton)rpt.Controls.Find("optDetail", true)[0]).Checked = true;
            // Answering closes any message box that appears during the click. The assert requires
            // that none appeared.
            Assert.Empty(Db.Answering(() => ((Button)rpt.Controls.Find("btnok", true)[0]).PerformClick()));
            // The viewer is found as the only open form holding a CrystalReportViewer, and Single
            // fails if there are more.
            Form viewer = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Any());
            var data = ((CrystalDecisions.CrystalReports.Engine.ReportDocument)viewer.Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().First().ReportSource).Database.Tables[0].Data;
            viewer.Close();
            rpt.Close();
            // The report row shows the quantity before the change (2), with Auid equal to the user
            // ID that Db.Open sets.
            Assert.Contains(data.Rows.Cast<DataRow>(), r => r["orderno"].Equals("BT4-1") && r["itemqty"].Equals(2.0) && r["Auid"].Equals("VELRITOR"));
        }

        [Fact]
        public void NcBillModify_ListsOnlyNcBills()
        {
            // Two bills are created, and the second is switched to STS 'Q'.
            string bill = Billed("BT9"), nc = Billed("BT10");
            Db.Exec("update POS_BILL_TRN set STS='Q' where POSID=@p0 and BILL_NO=@p1", pos, nc);
            var frm = new frmNCbillmodification();
            frm.cboPOS.SelectedValue = pos;
            // The bill combo must list exactly that one bill and leave out the ordinary 'B' bill.
            Assert.Equal(new object[] { nc }, frm.cboBillNo.Items.Cast<object>().ToArray());
        }

        [Fact]
        public void TransferItem_MovesALineToAnotherBill()
        {
            // Both bills start at 525.
            string from = Billed("BT5"), to = Billed("BT6");
            var frm = new frmTransferItemBill();
            frm.cboPOS.SelectedValue = pos;
            frm.cboFromBill.Text = from;
            frm.cboToBill.Text = to;
            ((DataTable)frm.grd.DataSource).Select("ORDER_NO='BT5-1'")[0]["Move"] = true;
            frm.btnTransfer_Click(null, null);
            // The moved 2 × soup line joins the target bill's first KOT as S_NO 2, after that
            // KOT's own line.
            Assert.Equal(2, N("select S_NO from POS_ITEM_TRN where POSID=@p0 and ORDER_NO='BT6-1' and ITEMID=@p1 and ITEM_QTY=2", pos, itemA));
            // The source keeps 300 + 2.5% × 2 = 315. The target now has 200 + 500 = 700, and 700 +
            // 35 = 735.
            Assert.Equal(new object[] { 315.0, 735.0 }, new[] { Bill(from)["TOTAL"], Bill(to)["TOTAL"] });
        }

        [Fact]
        public void BillReprint_PrintsADuplicateOnTheBillPrinter()
        {
            // Prints are expected as files in a subfolder of this temp folder named after the
            // printer.
            string bill = Billed("BT7"), spool = Path.Combine(Path.GetTempPath(), "billtest-spool");
            Directory.CreateDirectory(Path.Combine(spool, "BTPRN"));
            // The folder is emptied first, so Single at 204 finds only this print.
            foreach (string f in Directory.GetFiles(Path.Combine(spool, "BTPRN"))) File.Delete(f);
            Environment.SetEnvironmentVariable("POS_SPOOL_DIR", spool);
            Db.Exec("delete from POS_Printer where Printer='BTPRN'");
            // Registers BTPRN as the 'B'-flagged printer for this machine's name.
            Db.Exec("insert into POS_Printer(Flag,MachineName,Printer) values('B',@p0,'BTPRN')", global.objmain.Get_MachineName());
            try
            {
                var frm = new frmBillReprint { Text = "Bill Reprint" };
                frm.cboPOS.SelectedValue = pos;
                frm.cboNo.Text = bill;
                frm.btnPrint_Click(null, null);
            }
            finally { Db.Exec("delete from POS_Printer where Printer='BTPRN'"); }
            string printed = File.ReadAllText(Directory.GetFiles(Path.Combine(spool, "BTPRN")).Single());
            Assert.Contains("DUPLICATE", printed);
            Assert.Contains("Steward: Administrator", printed);
            Assert.Contains("Bill No: " + bill, printed);
            // The duplicate carries the bill's total of 525.00.
            Assert.Contains("525.00", printed);
        }

        [Fact]
        public void Recalculate_RestoresTotalsAndTaxesOfTheRange()
        {
            // Both KOTs go into the history tables, dated the day before Db.Today.
            Kot("BT8", "BT8-1", itemA, 2, 100, "_HIS", -1);
            Kot("BT8", "BT8-2", itemB, 1, 300, "_HIS", -1);
            Db.Exec("update POS_ORDER_TRN_HIS set Bill_No='BTH1',STS='B' where POSID=@p0", pos);
            // The history bill starts with a total of 0 and no tax rows, so 525 and the tax rows
            // can only come from the recalculation.
            Db.Exec("insert into POS_BILL_TRN_HIS(POSID,DT,BILL_NO,STS,TOTAL) values(@p0,@p1,'BTH1','B',0)", pos, today.AddDays(-1));
            var frm = new frmRecalculateBill { Flag = "B" };
            frm.cboPOS.SelectedValue = pos;
            // The range starts on the day of the history rows.
            frm.dtpFrom.Value = today.AddDays(-1);
            frm.btnOK_Click(null, null);
            Assert.Equal(new object[] { 525.0, 12.5 }, new[] { Bill("BTH1", "_HIS")["TOTAL"], Bill("BTH1", "_HIS")["TAX2"] });
            // One tax row is written per tax code of structure 9101.
            Assert.Equal(2, N("select count(*) from POS_TAX_TRN_HIS where POSID=@p0 and BILL_NO='BTH1'", pos));
        }
    }
}
