/*
 * Drives the KOT void, NC KOT, bill date change, day end and shift screens against one outlet that
 * the tests create for themselves. The constructor finds or creates that outlet by its
 * description, then calls Dispose so each test starts with no transaction rows on it. xUnit runs
 * Dispose again after each test. Kot seeds one-line KOTs, and bills when a bill number is given.
 * The screens are real forms driven by reflection on their private fields and handlers. Asserts
 * read rows back as flat text through Col, and Auto answers modal dialogs that would otherwise
 * block the test thread.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>KOT void, bill date change, day end and shifts on an outlet of their own ("KV Test", inactive).</summary>
    public class KotVoidDayEndTests : IDisposable
    {
        /// <summary>
        /// Id of the KV Test outlet. Every seeded row and every delete in Dispose is scoped by it.
        /// </summary>
        readonly int pos;
        /// <summary>
        /// Every seeded and asserted date is an offset from this value, so the tests do not depend
        /// on which day they run.
        /// </summary>
        readonly DateTime today = Db.Today;

        public KotVoidDayEndTests()
        {
            Db.Open();
            // The outlet is looked up by description, so repeated runs reuse one outlet row
            // instead of adding another.
            if (Db.Scalar("select ID from POS_POS_MST where POS_DESC='KV Test'") == null) Db.Exec("insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status) values('KV','KV Test',0,'X')");
            pos = Convert.ToInt32(Db.Scalar("select ID from POS_POS_MST where POS_DESC='KV Test'"));
            // A config row is added only when the table is empty, so an existing row and its
            // numbers are kept.
            if (Convert.ToInt32(Db.Scalar("select count(*) from POS_Config")) == 0) Db.Exec("insert into POS_Config(DAY_REFNO) values('D000001')");
            // Clearing here removes rows left behind by an earlier run that stopped before its own
            // cleanup.
            Dispose();
        }

        public void Dispose()
        {
            // Clears both the live and the _HIS copy of the five tables Kot writes to. The table
            // name is concatenated and only POSID is bound.
            foreach (string t in new[] { "ORDER", "ITEM", "BILL", "REC", "TAX" })
                foreach (string h in new[] { "", "_HIS" }) Db.Exec("delete from POS_" + t + "_TRN" + h + " where POSID=@p0", pos);
            // Shift rows are not tied to the outlet, so they are matched by name prefix and by the
            // date 300 days ahead that the shift tests use.
            Db.Exec("delete from POS_SHIFT_OP where S_Name like 'SHIFT%' and DT=@p0", today.AddDays(300));
        }

        /// <summary>KOT (and its bill when billNo is given) of one line, in the live or the _HIS tables.</summary>
        void Kot(string tbl, string order, string h = "", int days = 0, string billNo = null)
        {
            // The positional parameters are @p0 to @p5. @p2 fills both DT and Time, and a null
            // billNo leaves Bill_No empty on the order.
            object[] v = { global.objmain.Get_PropertyId(), pos, today.AddDays(days), order, tbl, billNo };
            // The KOT starts with status O, which the void and NC tests later expect to change to
            // C or Q.
            Db.Exec("insert into POS_ORDER_TRN" + h + "(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Pax,STS,Time,Bill_No) values(@p0,@p1,@p2,@p3,@p4,'VELRITOR',2,'O',@p2,@p5)", v);
            // One item line: quantity 2 at rate 50 gives an amount of 100, on tax id 1.
            Db.Exec("insert into POS_ITEM_TRN" + h + "(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,TAXID,STS) values(@p0,@p1,@p2,@p3,1,1,2,50,100,0,1,'O')", v);
            // With no bill number the KOT stays unbilled and open, which is what the void screen
            // lists.
            if (billNo == null) return;
            // The bill total of 100 matches the item amount. The receipt below settles the same
            // 100, and the tax row charges 5 on it.
            Db.Exec("insert into POS_BILL_TRN" + h + "(PROPERTY_ID,POSID,DT,BILL_NO,TOTAL,STS) values(@p0,@p1,@p2,@p5,100,'S')", v);
            Db.Exec("insert into POS_REC_TRN" + h + "(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount) values(@p0,@p1,@p2,@p5,1,100)", v);
            Db.Exec("insert into POS_TAX_TRN" + h + "(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT) values(@p0,@p1,@p2,@p5,1,100,5)", v);
        }

        /// <summary>
        /// Columns are joined with "|" and rows with ",". DBNull prints as empty text, so
        /// "KVC-2|O||" means that Remark and AUID are empty.
        /// </summary>
        string Col(string sql, params object[] v) => string.Join(",", Db.Table(sql, v).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

        /// <summary>
        /// GetField returns null for a name that does not exist, so a renamed field fails here with
        /// a NullReferenceException.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Runs a private event handler with a null sender, as a click would, but without needing
        /// the button.
        /// </summary>
        static void Call(object o, string handler) => o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>While a modal dialog blocks the test, hands every open form to act.</summary>
        static Timer Auto(Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread, and a modal dialog's message loop keeps it
            // ticking while the test is blocked.
            var t = new Timer { Interval = 100 };
            // ToArray copies the list first, because act may close a form and change
            // Application.OpenForms while it is being walked.
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) act(f); };
            t.Start();
            // The caller owns the timer and must stop it. The tests do so in finally.
            return t;
        }

        /// <summary>The KOT void screen on the table passed in, with the KOT chosen.</summary>
        frmOrderCancellationTouch Void(string tbl, string order)
        {
            // Both values are set before the form is built, so it opens on this outlet and this
            // table.
            global.objmain.Set_strPosCode(pos.ToString());
            global.objmain.Set_ReturnValue(tbl);
            var frm = new frmOrderCancellationTouch();
            frm.Show();
            // First throws when the KOT has no button, so the test fails at this point.
            Get<Panel>(frm, "pnlOrder").Controls.OfType<Button>().First(b => b.Text == order).PerformClick();
            return frm;
        }

        [Fact]
        public void KotVoid_CancelsOneKotOfTheTable()
        {
            // Two KOTs on the same table let the assert show that only the chosen one is
            // cancelled.
            Kot("KVC", "KVC-1");
            Kot("KVC", "KVC-2");
            var frm = Void("KVC", "KVC-1");
            Assert.Equal("KVC", Get<Label>(frm, "lblTable").Text);
            Get<TextBox>(frm, "txtReason").Text = "WRONG ITEM";
            Call(frm, "btnFinish_Click");
            Assert.True(frm.IsDisposed);
            // The chosen KOT gets status C with the reason in Remark. The other KOT keeps status O
            // and an empty remark.
            Assert.Equal("KVC-1|C|WRONG ITEM|VELRITOR,KVC-2|O||", Col("select ORDER_NO,STS,Remark,AUID from POS_ORDER_TRN where POSID=@p0 order by ORDER_NO", pos));
            // The item rows follow their KOT's status.
            Assert.Equal("C,O", Col("select STS from POS_ITEM_TRN where POSID=@p0 order by ORDER_NO", pos));
        }

        [Fact]
        public void KotVoid_ChoosingAnotherTableDropsTheKotChosenBefore()
        {
            Kot("KVT", "KVT-1");
            Kot("KVU", "KVU-1");
            global.objmain.Set_strPosCode(pos.ToString());
            // An empty table value opens the screen with no table chosen, so both tables are
            // picked through pnlTable.
            global.objmain.Set_ReturnValue("");
            var frm = Db.Shown(new frmOrderCancellationTouch());
            // The clicks are table KVT, then its KOT, then table KVU. The KOT picked on KVT must
            // not survive the table change.
            foreach (var (pnl, b) in new[] { ("pnlTable", "KVT"), ("pnlOrder", "KVT-1"), ("pnlTable", "KVU") })
                Get<Panel>(frm, pnl).Controls.OfType<Button>().Single(x => x.Text == b).PerformClick();
            Get<TextBox>(frm, "txtReason").Text = "WRONG TABLE";
            // Finishing raises a frmDialogResultYesNo, which is accepted here. Other open forms
            // give null and are left alone.
            var t = Auto(f => (f as frmDialogResultYesNo)?.AcceptButton.PerformClick());
            try { Call(frm, "btnFinish_Click"); }
            finally { t.Stop(); }
            // Only KVU-1 on the table chosen last is cancelled, and KVT-1 stays open.
            Assert.Equal("KVT-1|O,KVU-1|C", Col("select ORDER_NO,STS from POS_ORDER_TRN where POSID=@p0 order by ORDER_NO", pos));
        }

        [Fact]
        public void KotVoid_ATaxOnATaxIsShownOnThatTax()
        {
            // Builds structure KVTS from two tax codes: KVSC, serial 1, 10 on Val; and KVVAT,
            // serial 2, 5 on Tax with taxNo "1". Each code is added only when absent.
            foreach (var (code, sn, factor, on, no) in new[] { ("KVSC", 1, 10, "Val", ""), ("KVVAT", 2, 5, "Tax", "1") })
                if (Db.Scalar("select TaxCode from POS_TAXCODE where TaxCode=@p0", code) == null)
                {
                    Db.Exec("insert into POS_TAXCODE(TaxCode,TaxName,Status) values(@p0,@p0,'A')", code);
                    Db.Exec("insert into POS_taxstrutrn(taxstrucode,TaxSrNo,taxcode,CalcType,factor,TaxOn,taxNo) values('KVTS',@p0,@p1,'E',@p2,@p3,@p4)", sn, code, factor, on, no);
                }
            Kot("KVX", "KVX-1");
            // Moves the seeded item onto structure KVTS and onto the item KV Item.
            Db.Exec("update POS_ITEM_TRN set TAXID='KVTS',ITEMID=@p1 where POSID=@p0", pos, Db.Id("POS_ITEM_MST", "Item_Desc", "KV Item", "insert into POS_ITEM_MST(Item_Desc,Item_Open) values(@p0,0)"));
            var frm = Void("KVX", "KVX-1");
            // Each subtotal grid row becomes the text "name amount" taken from its first two
            // cells.
            var rows = Get<DataGridView>(frm, "grdsubtotal").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToList();
            frm.Close();
            // Worked example: the item amount is 100, KVSC at 10 gives 10.00, and KVVAT at 5 on
            // that 10.00 gives 0.50.
            Assert.Contains("KVVAT On 10.00 0.50", rows);
        }

        [Fact]
        public void NcKot_MakesTheKotComplimentaryAndNcToKotTurnsItBack()
        {
            // Creates the NC type KV STAFF, with flag CM, once.
            if (Db.Scalar("select Flag from POS_Online_Mst where Flag='CM' and Description='KV STAFF'") == null) Db.Exec("insert into POS_Online_Mst(Flag,Description) values('CM','KV STAFF')");
            Kot("KVN", "KVN-1");
            Kot("KVN", "KVN-2");
            // btnnckot_Click opens frmselectNCType. The timer clicks KV STAFF in that form's
            // single FlowLayoutPanel.
            var t = Auto(f => (f as frmselectNCType)?.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text == "KV STAFF").PerformClick());
            try { Call(Void("KVN", "KVN-2"), "btnnckot_Click"); }
            finally { t.Stop(); }
            // The chosen KOT becomes Q with the NC type in Comp_Guest, and KVN-1 stays O.
            Assert.Equal("KVN-1|O|,KVN-2|Q|KV STAFF", Col("select ORDER_NO,STS,Comp_Guest from POS_ORDER_TRN where POSID=@p0 order by ORDER_NO", pos));
            Assert.Equal("O|,Q|KV STAFF", Col("select STS,COMP_TYPE from POS_ITEM_TRN where POSID=@p0 order by ORDER_NO", pos));

            // The second half turns the complimentary KOT back. The screen opens with no table
            // chosen.
            global.objmain.Set_ReturnValue("");
            var frm = new frmOrderCancellationTouch();
            frm.Show();
            Get<CheckBox>(frm, "chknctokot").Checked = true;
            Get<Panel>(frm, "pnlTable").Controls.OfType<Button>().Single(b => b.Text == "KVN").PerformClick();
            Get<Panel>(frm, "pnlOrder").Controls.OfType<Button>().Single(b => b.Text == "KVN-2").PerformClick();
            Get<TextBox>(frm, "txtReason").Text = "CHARGE IT";
            Call(frm, "btnFinish_Click");
            // KVN-2 is back to O, and COMP_TYPE on its item is empty again.
            Assert.Equal("KVN-1|O,KVN-2|O", Col("select ORDER_NO,STS from POS_ORDER_TRN where POSID=@p0 order by ORDER_NO", pos));
            Assert.Equal("O|,O|", Col("select STS,COMP_TYPE from POS_ITEM_TRN where POSID=@p0 order by ORDER_NO", pos));
        }

        /// <summary>The bill date change screen moving bill no on the outlet from 2 days back to the date given.</summary>
        System.Collections.Generic.List<string> MoveBill(string billNo, DateTime to)
        {
            var frm = new frmChangeBillDate();
            frm.Show();
            var cbo = Get<ComboBox>(frm, "cboPOS");
            // The outlet is chosen by its display text, and FindStringExact gives -1 if the outlet
            // is missing from the list.
            cbo.SelectedIndex = cbo.FindStringExact("KV Test");
            // The from date is two days back, where the tests seed the bill in the _HIS tables.
            Get<DateTimePicker>(frm, "dtpfrom").Value = today.AddDays(-2);
            // The from and to bill numbers are the same, so the range holds one bill.
            Get<ComboBox>(frm, "cboFromBillNo").Text = billNo;
            Get<ComboBox>(frm, "cboToBillNo").Text = billNo;
            Get<DateTimePicker>(frm, "dtptoDate").Value = to;
            // Answering runs the click and returns what was shown. The rollback test compares it
            // with the failure message.
            var shown = Db.Answering(() => Call(frm, "cmdok_Click"));
            frm.Close();
            return shown;
        }

        [Fact]
        public void BillDateChange_MovesTheBillFromHistoryToTheBusinessDate()
        {
            // Seeds a billed KOT in history two days back.
            Kot("KVB", "KVB-1", "_HIS", -2, "KVB1");
            MoveBill("KVB1", today);
            foreach (string t in new[] { "ORDER", "ITEM", "BILL", "REC", "TAX" })
            {
                // Each of the five tables now has the row live on today's date, and none remains
                // in history.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from POS_" + t + "_TRN where POSID=@p0 and DT=@p1", pos, today)));
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from POS_" + t + "_TRN_HIS where POSID=@p0", pos)));
            }
            // The move is logged with the bill number in both Remark and Reason.
            Assert.Equal("KVB1", Db.Scalar("select Reason from POS_Transaction_log where Remark='BILL DATE CHANGE KVB1'"));
        }

        [Fact]
        public void BillDateChange_RollsEverythingBackAndSaysSoWhenAStepFails()
        {
            Kot("KVR", "KVR-1", "_HIS", -2, "KVR1");
            // This SQLite trigger aborts any update of this bill's tax history row, so the tax
            // step fails after the other tables have been handled.
            Db.Exec("create trigger kv_fail before update on POS_TAX_TRN_HIS when NEW.BILL_NO='KVR1' begin select raise(abort,'kv'); end");
            try { Assert.Equal(new[] { "Bill Date Not Changed" }, MoveBill("KVR1", today.AddDays(-1))); }
            finally { Db.Exec("drop trigger kv_fail"); }
            // One row per table still sits in history on the original date, a sum of 5, so the
            // earlier steps were rolled back as well.
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("select (select count(*) from POS_ORDER_TRN_HIS where POSID=@p0 and DT=@p1)+(select count(*) from POS_ITEM_TRN_HIS where POSID=@p0 and DT=@p1)"
                + "+(select count(*) from POS_BILL_TRN_HIS where POSID=@p0 and DT=@p1)+(select count(*) from POS_REC_TRN_HIS where POSID=@p0 and DT=@p1)+(select count(*) from POS_TAX_TRN_HIS where POSID=@p0 and DT=@p1)", pos, today.AddDays(-2))));
        }

        [Fact]
        public void DayEnd_MovesTheDaysRowsToHistoryAndTheDateOn()
        {
            Kot("KVD", "KVD-1", billNo: "KVD1");
            // The real SYS_DATE is kept, and the day end starts from today; the finally block
            // restores it.
            object old = Db.Scalar("select SYS_DATE from POS_Config");
            Db.Exec("update POS_Config set SYS_DATE=@p0", today);
            try
            {
                // The form is not shown. The OK handler is called directly.
                Call(new frmchangedate(), "btnok_Click");
                // The date moves on one day, both in memory and in POS_Config.
                Assert.Equal(today.AddDays(1), global.objmain.Get_SYSDATE());
                Assert.Equal(today.AddDays(1), Convert.ToDateTime(Db.Scalar("select SYS_DATE from POS_Config")));
            }
            finally { Db.Exec("update POS_Config set SYS_DATE=@p0", old); }
            foreach (string t in new[] { "ORDER", "ITEM", "BILL", "REC", "TAX" })
                Assert.Equal("0,1", Col("select count(*) from POS_" + t + "_TRN where POSID=@p0 union all select count(*) from POS_" + t + "_TRN_HIS where POSID=@p0 and DT=@p1", pos, today));
        }

        [Fact]
        public void ShiftOp_OpensTheNextShiftThenClosesIt_NoMoreThanNoShift()
        {
            // A date 300 days ahead keeps these shift rows apart from real ones, and Dispose
            // deletes on this date.
            DateTime dt = today.AddDays(300);
            object old = Db.Scalar("select No_Shift from POS_Config");
            // One shift per day. The old value is restored in finally.
            Db.Exec("update POS_Config set No_Shift=1");
            try
            {
                // "O" opens SHIFT1, "" closes it, and the second "O" would open a shift beyond
                // No_Shift.
                foreach (string op in new[] { "O", "", "O" })
                {
                    global.objmain.Set_SYSDATE(dt);
                    var frm = Db.Shown(new frmShiftOp { ShiftOp = op });
                    Get<Button>(frm, "btnok").PerformClick();
                    frm.Close();
                }
            }
            finally { Db.Exec("update POS_Config set No_Shift=@p0", old); }
            Assert.Equal("", global.objmain.Get_Shift());
            // Ordering by Flag descending puts O before C. Exactly one open row and one close row
            // show that the third pass opened nothing.
            Assert.Equal("SHIFT1|O,SHIFT1|C", Col("select S_Name,Flag from POS_SHIFT_OP where DT=@p0 order by Flag desc", dt));
        }

        [Fact]
        public void CheckShift_AnsweredNo_LeavesTheSharedConnectionFree()
        {
            // Sets a shift count only where none is set, so a configured value is left as it is.
            Db.Exec("update POS_Config set No_Shift=2 where No_Shift is null");
            global.objmain.Set_SYSDATE(today.AddDays(300));
            Db.Answering(() => Assert.True(global.prcCheckShift("")));
            // No shift row is written for that date after the check.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from POS_SHIFT_OP where DT=@p0", today.AddDays(300))));
        }
    }
}
