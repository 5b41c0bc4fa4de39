/*
 * Drives the KOT screens on the fixed outlet 9401 by calling the forms' methods directly, then
 * checks the rows they wrote. The constructor creates the outlet, a category and two items priced
 * 100 and 300 when the outlet is missing, sets the session to this outlet with type 0, and clears
 * the outlet's rows. Kot takes a table KOT through frmKotGenRest, and the modify, transfer and
 * shift tests start from KOTs made by it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>The KOT screens on outlet 9401 (items 9401 at 100 and 9402 at 300).</summary>
    public class KotTests : IDisposable
    {
        /// <summary>
        /// The outlet, the category and the first item all use the ID 9401.
        /// </summary>
        const int pos = 9401, itemA = 9401, itemB = 9402;

        public KotTests()
        {
            Db.Open();
            // The screens need one POS_Config row. This inserts one only when the table is empty.
            Db.Exec("insert into POS_Config(Property_ID) select 1 where not exists(select * from POS_Config)");
            // All master rows are created together, and only when the outlet row is missing.
            if (Convert.ToInt32(Db.Scalar("select count(*) from POS_POS_MST where ID=@p0", pos)) == 0)
            {
                Db.Exec("insert into POS_POS_MST(ID,POS_DESC,POS_TYP,Status) values(@p0,'KOT TEST',0,'A')", pos);
                Db.Exec("insert into POS_CAT_MST(ID,CAT_DESC,Status) values(@p0,'KOT TEST','A')", pos);
                foreach (int i in new[] { itemA, itemB })
                {
                    Db.Exec("insert into POS_ITEM_MST(ID,Item_Desc,CATID,Item_Open,Status) values(@p0,@p1,@p2,0,1)", i, "Item " + i, pos);
                    Db.Exec("insert into POS_ITEM_RATE(POSID,ITEMID,Rate,TAXID) values(@p0,@p1,@p2,'NT')", pos, i, i == itemA ? 100 : 300);
                }
            }
            global.objmain.Set_strPosCode(pos.ToString());
            // The type is reset to 0 before every test, because the home-delivery test changes it
            // to 4.
            global.objmain.Set_StrPosType(0);
            // Dispose doubles as cleanup before the test, removing rows from earlier runs.
            Dispose();
        }

        public void Dispose()
        {
            // Clears this outlet's rows from seven transaction tables, plus the transfer log rows
            // keyed by From_POS.
            foreach (string t in new[] { "ORDER_TRN", "ITEM_TRN", "ORDER_TRN_MOD", "ITEM_TRN_MOD", "Item_Deviation", "BILL_TRN", "TAX_TRN" })
                Db.Exec("delete from POS_" + t + " where POSID=@p0", pos);
            Db.Exec("delete from POS_TBL_TRANSFER where From_POS=@p0", pos);
        }

        /// <summary>A KOT taken on the KOT entry screen, as from the table chart.</summary>
        static string Kot(string tbl, params int[] items)
        {
            var frm = new frmKotGenRest();
            frm.cbotable.Text = tbl;
            // The form is shown before items are added. SaveKot returns the new order number.
            frm.Show();
            foreach (int i in items) frm.AddItem(i);
            frm.txtPax.Text = "2";
            string ord = frm.SaveKot();
            frm.Close();
            return ord;
        }

        static DataTable Lines(string ord) => Db.Table("select ITEMID,ITEM_QTY,ITEM_AMT,S_NO,STS from POS_ITEM_TRN where POSID=@p0 and ORDER_NO=@p1 order by S_NO", pos, ord);

        [Fact]
        public void KotEntry_SavesTwoItemsOpenForTheTable()
        {
            // Adding item A twice merges into one line of 2 × 100 = 200. Item B gets its own line,
            // so there are two lines and 500 in all.
            string ord = Kot("K1", itemA, itemB, itemA);
            DataRow o = Db.Table("select * from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, ord).Rows[0];
            Assert.Equal(("K1", "O", 2), (o["Tbl"].ToString(), o["STS"].ToString(), Convert.ToInt32(o["Pax"])));
            DataTable l = Lines(ord);
            Assert.Equal(2, l.Rows.Count);
            Assert.Equal((itemA, 2.0, 200.0), (Convert.ToInt32(l.Rows[0][0]), Convert.ToDouble(l.Rows[0][1]), Convert.ToDouble(l.Rows[0][2])));
            // The order number sequence has advanced past the number just used.
            Assert.Equal(global.GenNextNumber(ord), global.FindNextRefNo("ORD_REFNO"));
            // The table chart's amount for the table.
            Assert.Equal(500.0, Convert.ToDouble(Db.Scalar("select sum(ITEM_AMT) from POS_ITEM_TRN where POSID=@p0 and DT=@p1 and ORDER_NO in(select ORDER_NO from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and Tbl='K1' and STS='O')", pos, Db.Today)));
        }

        [Fact]
        public void KotEntry_HomeDeliveryKeepsTheGuestAndBillsTheKot()
        {
            // Type 4 is set for this test only. The saved KOT takes its order number as its table,
            // is billed straight away, and links the guest to both the order and the bill.
            global.objmain.Set_StrPosType(4);
            var frm = new frmKotGenRest();
            frm.Show();
            frm.AddItem(itemB);
            frm.txtPhone.Text = "9401000001";
            frm.txtName.Text = "Kot Guest";
            string ord = frm.SaveKot();
            frm.Close();
            DataRow o = Db.Table("select Tbl,GUEST,STS,Bill_No from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, ord).Rows[0];
            Assert.Equal((ord, "B"), (o["Tbl"].ToString(), o["STS"].ToString()));
            Assert.Equal("Kot Guest", Db.Scalar("select GuestName from POS_Guest where ID=@p0", o["GUEST"]));
            Assert.Equal(o["GUEST"].ToString(), Db.Scalar("select GUEST from POS_BILL_TRN where POSID=@p0 and BILL_NO=@p1 and TOTAL=300", pos, o["Bill_No"]));
        }

        [Fact]
        public void KotModify_ChangesAndRemovesLinesKeepingTheOldOnes()
        {
            string ord = Kot("K2", itemA, itemA, itemB);
            var frm = new frmKotModify();
            frm.Show();
            frm.ShowTable("K2");
            frm.ShowOrder(ord);
            frm.grd.Rows[0].Cells["Qty"].Value = 1;
            frm.grd.Rows[1].Cells["Qty"].Value = 0;
            frm.txtReason.Text = "Guest changed";
            frm.SaveModify();
            frm.Close();
            DataTable l = Lines(ord);
            Assert.Equal(1, l.Rows.Count);
            Assert.Equal((1.0, 100.0), (Convert.ToDouble(l.Rows[0][1]), Convert.ToDouble(l.Rows[0][2])));
            DataRow m = Db.Table("select SNO,Remark,DV_Time,STS from POS_ORDER_TRN_MOD where POSID=@p0 and ORDER_NO=@p1", pos, ord).Rows[0];
            Assert.Equal((1, "Guest changed", "O"), (Convert.ToInt32(m["SNO"]), m["Remark"].ToString(), m["STS"].ToString()));
            Assert.NotEqual(DBNull.Value, m["DV_Time"]);
            // The first modification copies the old lines with SN 1, 2 + 1 = 3 units, not yet on a
            // bill.
            Assert.Equal(3.0, Convert.ToDouble(Db.Scalar("select sum(ITEM_QTY) from POS_ITEM_TRN_MOD where POSID=@p0 and ORDER_NO=@p1 and SN=1 and Bill_No is null", pos, ord)));
        }

        [Fact]
        public void NCKotModify_OnlyNCKots_EmptiedKotIsCancelled()
        {
            // Two KOTs are made on table K3, and only the first is switched to 'Q'.
            string ord = Kot("K3", itemA), open = Kot("K3", itemB);
            Db.Exec("update POS_ORDER_TRN set STS='Q' where POSID=@p0 and ORDER_NO=@p1", pos, ord);
            var frm = new frmNCKotModify();
            frm.Show();
            frm.ShowTable("K3");
            // The order panel lists only the 'Q' KOT.
            Assert.Equal(1, frm.pnlOrder.Controls.Count);
            frm.ShowOrder(ord);
            frm.grd.Rows[0].Cells["Qty"].Value = 0;
            frm.txtReason.Text = "Wrong item";
            frm.SaveModify();
            frm.Close();
            // Setting the KOT's only line to 0 removes the line and cancels the KOT, while the
            // other KOT stays open.
            Assert.Equal(0, Lines(ord).Rows.Count);
            Assert.Equal("C", Db.Scalar("select STS from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, ord));
            Assert.Equal("O", Db.Scalar("select STS from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, open));
        }

        [Fact]
        public void TransferItem_MovesTheLineToTheOtherTablesKot()
        {
            // Item A's line moves from K4's KOT to K5's, becoming S_NO 2 after item B. The emptied
            // source order row is deleted.
            string from = Kot("K4", itemA), to = Kot("K5", itemB);
            var frm = new frmTransferItemKOT { strPOSCode = pos.ToString() };
            frm.Show();
            frm.cboFromTable.SelectedItem = "K4";
            frm.grd.Rows[0].Cells["Sel"].Value = true;
            frm.cboToTable.SelectedItem = "K5";
            frm.Transfer();
            frm.Close();
            DataTable l = Lines(to);
            Assert.Equal((itemA, 2), (Convert.ToInt32(l.Rows[1][0]), Convert.ToInt32(l.Rows[1][3])));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, from)));
        }

        [Fact]
        public void ShiftTable_MovesTheOpenKotsAndLogsTheTransfer()
        {
            string ord = Kot("K6", itemA);
            var frm = new frmShiftTable();
            frm.Show();
            frm.cboFromTable.SelectedItem = "K6";
            // The target table is typed rather than picked from the list.
            frm.cboToTable.Text = "K7";
            frm.ShiftTable();
            frm.Close();
            Assert.Equal("K7", Db.Scalar("select Tbl from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, ord));
            DataRow t = Db.Table("select from_Tbl,to_Tbl,REF_NO,TO_POS from POS_TBL_TRANSFER where From_POS=@p0", pos).Rows[0];
            // The log records both tables, the moved order number, and the same outlet as the
            // target.
            Assert.Equal(("K6", "K7", ord, pos), (t[0].ToString(), t[1].ToString(), t[2].ToString(), Convert.ToInt32(t[3])));
        }

        [Fact]
        public void KotEntry_SaveLeavesNoStewardOrTableForTheNextKot()
        {
            // K8 is added only when the outlet has no tables, so it is the first entry in the
            // table combo.
            Db.Exec("insert into POS_Table_MST(POSID,Table_No,status) select @p0,'K8','A' where not exists(select * from POS_Table_MST where POSID=@p0)", pos);
            Db.Exec("insert into POS_EMP_MST(USERID,Name,status) select 'KSTW','Kot Steward','A' where not exists(select * from POS_EMP_MST where USERID='KSTW')");
            var frm = Db.Shown(new frmKotGenRest());
            var stw = (ComboBox)frm.Controls.Find("cbostw", true)[0];
            stw.SelectedValue = "KSTW";
            var ord = new string[2];
            // Two KOTs are saved on one open form, with the steward chosen only before the first.
            // The expected result shows that after a save the steward is left empty while K8 can
            // be picked again.
            for (int k = 0; k < 2; k++)
            {
                frm.cbotable.SelectedIndex = 0;
                Assert.Equal("K8", frm.cbotable.Text);
                frm.AddItem(itemA);
                ord[k] = frm.SaveKot();
            }
            frm.Close();
            Assert.Equal("K8|KSTW,K8|", string.Join(",", ord.Select(o => string.Join("|", Db.Table("select Tbl,Stw from POS_ORDER_TRN where POSID=@p0 and ORDER_NO=@p1", pos, o).Rows[0].ItemArray))));
        }
    }
}
