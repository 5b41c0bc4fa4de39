/*
 * Checks the dashboard sale totals, the sale view, the table status view, item search, stock
 * inventory and the item master against rows the tests create for their own outlet and item. xUnit
 * runs the constructor before every test. It finds or creates the "VW Outlet" and "VW Paneer
 * Tikka" rows and clears that outlet's order, item, bill and receipt rows. Each test therefore
 * sees only what it inserts through the Bill and Kot helpers. Forms are opened with Shown before
 * their controls are driven, and grids are read through their bound DataTable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using static Restaurant.Tests.Db;

namespace Restaurant.Tests
{
    /// <summary>Live sale, sale view, table view, item search, stock inventory and item master on rows of their own (names starting "VW").</summary>
    public class ViewTests
    {
        /// <summary>
        /// IDs of this class's outlet and item, found or created in the constructor.
        /// </summary>
        readonly int pos, item;
        readonly DateTime today = Db.Today;

        public ViewTests()
        {
            Db.Open();
            // Id is given the table, the column and value to match, and the insert to run for that
            // value.
            pos = Id("POS_POS_MST", "POS_DESC", "VW Outlet", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status) values('VW',@p0,0,'A')");
            item = Id("POS_ITEM_MST", "Item_Desc", "VW Paneer Tikka", "insert into POS_ITEM_MST(Item_Desc) values(@p0)");
            // Covers POS_ORDER_TRN, POS_ITEM_TRN, POS_BILL_TRN and POS_REC_TRN, all filtered by
            // this outlet.
            foreach (string t in new[] { "ORDER", "ITEM", "BILL", "REC" }) Db.Exec("delete from POS_" + t + "_TRN where POSID=@p0", pos);
        }

        /// <summary>
        /// Matching uses boxed Equals, so the value must have the column's exact type. An int does
        /// not equal a long or decimal cell.
        /// </summary>
        static DataRow[] Rows(DataGridView grd, string col, object value) => ((DataTable)grd.DataSource).Rows.Cast<DataRow>().Where(r => r[col].Equals(value)).ToArray();

        /// <summary>
        /// The tax is split evenly over TAX1 and TAX2, so tax 10 stores 5 and 5. Views that add
        /// both columns see 10. days shifts the bill date from today, and the steward is S2.
        /// </summary>
        void Bill(string bill, string sts, double total, double tax, string tbl = "", int days = 0) =>
            Db.Exec("insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TAX1,TAX2,TOTAL,STS,Tbl,Stw) values(@p0,@p1,@p2,@p3,@p4,@p4,@p5,@p6,@p7,'S2')", global.objmain.Get_PropertyId(), pos, today.AddDays(days), bill, tax / 2, total, sts, tbl);

        /// <summary>
        /// Writes one order with steward S1, plus one item line per amount, numbered from 1, at
        /// quantity 2 and rate amount/2. For example, 80.5 is stored as 2 × 40.25.
        /// </summary>
        void Kot(string tbl, string order, string sts, string bill, params double[] amounts)
        {
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,STS,Bill_No) values(@p0,@p1,@p2,@p3,@p4,'S1',@p5,@p6)", global.objmain.Get_PropertyId(), pos, today, order, tbl, sts, bill);
            for (int i = 0; i < amounts.Length; i++)
                Db.Exec("insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,STS) values(@p0,@p1,@p2,@p3,@p4,@p5,2,@p6,@p7,'O')", global.objmain.Get_PropertyId(), pos, today, order, i + 1, item, amounts[i] / 2, amounts[i]);
        }

        [Fact]
        public void LiveSale_SumsTheDaysBillsAndReceiptsByModePerOutlet()
        {
            int cash = Id("POS_SETTLEMENT_MST", "SETT_DESC", "VW Cash", "insert into POS_SETTLEMENT_MST(SETT_DESC,Status) values(@p0,'A')");
            // Only VWB1 and VWB2 should count: 2 bills, 100+50 = 150 amount and 10+2 = 12 tax.
            // VWB3 has status C and VWB4 is dated yesterday.
            Bill("VWB1", "P", 100, 10);
            Bill("VWB2", "B", 50, 2);
            Bill("VWB3", "C", 999, 9);
            Bill("VWB4", "P", 70, 7, "", -1);
            // Two receipts of 60 and 40 in the same mode must show as one Cash row of 100.
            Db.Exec("insert into POS_REC_TRN(POSID,DT,BILL_NO,SETTID,Amount) values(@p0,@p1,'VWB1',@p2,60),(@p0,@p1,'VWB1',@p2,40)", pos, today, cash);
            using (var frm = new frmDashboard())
            {
                frm.FillSale(frm, EventArgs.Empty);
                DataRow sale = Rows(frm.grdSale, "Outlet", "VW Outlet").Single();
                Assert.Equal(new[] { 2.0, 150, 12 }, new[] { "Bills", "Amount", "Tax" }.Select(c => Convert.ToDouble(sale[c])));
                Assert.Equal(100.0, Convert.ToDouble(Rows(frm.grdMode, "Outlet", "VW Outlet").Single(r => r["Mode"].Equals("VW Cash"))["Amount"]));
            }
        }

        [Fact]
        public void SaleView_ListsTheOutletsBillsAndThePickedBillsLines()
        {
            // VWB2 has no KOT, so picking it must leave the line grid empty.
            Bill("VWB1", "B", 300, 0);
            Bill("VWB2", "P", 0, 0);
            Kot("VW1", "VWO1", "B", "VWB1", 100, 200);
            using (var frm = Shown(new frmSaleView()))
            {
                // Setting the outlet fills the bill grid, and moving the current cell refreshes
                // the line grid.
                frm.cboPOS.SelectedValue = pos;
                Assert.Equal(new[] { "VWB1", "VWB2" }, frm.grdBill.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                frm.grdBill.CurrentCell = frm.grdBill.Rows[0].Cells[0];
                Assert.Equal(new[] { 100.0, 200 }, ((DataTable)frm.grdLine.DataSource).Rows.Cast<DataRow>().Select(r => (double)r["Amount"]));
                frm.grdBill.CurrentCell = frm.grdBill.Rows[1].Cells[0];
                Assert.Empty(((DataTable)frm.grdLine.DataSource).Rows);
            }
        }

        [Fact]
        public void TableView_ColoursFreeOpenAndBilledTablesAsTheChart()
        {
            Db.Exec("delete from POS_Table_MST where POSID=@p0", pos);
            Db.Exec("insert into POS_Table_MST(POSID,Table_No,Ttop,status) values(@p0,'VW1',1,'A'),(@p0,'VW2',2,'A'),(@p0,'VW3',3,'A'),(@p0,'VW4',4,'I')", pos);
            // The open KOT totals 120 + 80.5 = 200.50 with steward S1 (red). The billed VW3 shows
            // the bill total of 300 and the bill's steward S2, not the KOT's 100 (blue).
            Kot("VW2", "VWO2", "O", "", 120, 80.5);
            Kot("VW3", "VWO3", "B", "VWB3", 100);
            Bill("VWB3", "B", 300, 0, "VW3");
            using (var frm = Shown(new frmTableStatus()))
            {
                // The panel lists an outlet header control followed by its buttons. Only the
                // buttons after "VW Outlet", up to the next non-button, are taken.
                var tables = frm.pnlTable.Controls.Cast<Control>().SkipWhile(c => c.Text != "VW Outlet").Skip(1).TakeWhile(c => c is Button).ToArray();
                Assert.Equal(new[] { Color.White, Color.Red, Color.Blue }, tables.Select(b => b.BackColor));
                Assert.Equal(new[] { "VW1", "VW2\nStw: S1\nAmount: 200.50", "VW3\nStw: S2\nAmount: 300.00" }, tables.Select(b => b.Text));
            }
        }

        [Fact]
        public void ItemSearch_FindsItemsByPartOfNameOrCode_WithGroupAndOutletRate()
        {
            int grp = Id("POS_GROUP_MST", "Grp_Desc", "VW Starters", "insert into POS_GROUP_MST(Grp_Desc,Status) values(@p0,'A')");
            int cat = Id("POS_CAT_MST", "CAT_DESC", "VW Tandoor", "insert into POS_CAT_MST(CAT_DESC,GRPID,Status) values(@p0," + grp + ",'A')");
            Db.Exec("update POS_ITEM_MST set CATID=@p0 where ID=@p1", cat, item);
            Db.Exec("delete from POS_ITEM_RATE where ITEMID=@p0", item);
            Db.Exec("insert into POS_ITEM_RATE(POSID,ITEMID,Rate) values(@p0,@p1,250)", pos, item);
            using (var frm = Shown(new frmSearchItem()))
            {
                // Lower-case part of the name must still find "VW Paneer Tikka", with its outlet
                // rate, group and outlet name.
                frm.txtSearch.Text = "paneer tik";
                DataRow dr = Rows(frm.grdItem, "Code", item).Single();
                Assert.Equal(new object[] { 250.0, "VW Starters", "VW Outlet" }, new object[] { dr["Rate"], dr["Group"], dr["Outlet"] });
                // The same item must also be found by its numeric code.
                frm.txtSearch.Text = item.ToString();
                Assert.Single(Rows(frm.grdItem, "Code", item));
                frm.txtSearch.Text = "VW No Such Item";
                Assert.Empty(frm.grdItem.Rows);
            }
        }

        [Fact]
        public void StockInventory_ReceiptIssueAndPhysicalStock_NumberedPerStoreAndType()
        {
            Db.Exec("delete from POS_STORE_MST where S_CODE='VWS'");
            Db.Exec("delete from POS_INV_ITEM_MST where ID=9301");
            foreach (string t in new[] { "POS_INV_ITEM_TRN", "POS_INV_REF", "POS_INV_ITEM_QOH" }) Db.Exec("delete from " + t + " where S_Code='VWS'");
            Db.Exec("insert into POS_STORE_MST(S_CODE,s_name) values('VWS','VW Store')");
            Db.Exec("insert into POS_INV_ITEM_MST(ID,Name,Main_Unit,Cost) values(9301,'VW Flour',1,5)");
            // Opening balance 10 at rate 5 is what the labels must show as "10" and "5.00".
            Db.Exec("insert into POS_INV_ITEM_QOH(ID,code,S_Code,OP_BAL,OP_Rate) values(9301,9301,'VWS',10,5)");
            // Goods-receipt numbering for this store resumes at GR0041. Issue and physical-stock
            // types have no counter row, so they start at 0001.
            Db.Exec("insert into POS_INV_REF(s_Code,TRN_TYPE,Ref_no) values('VWS','GR','GR0041')");
            using (var frm = Shown(new frmbasicstockoperation()))
            {
                frm.cboStore.SelectedValue = "VWS";
                frm.cboItem.SelectedValue = 9301;
                Assert.Equal(new[] { "10", "5.00" }, new[] { frm.lblQOH.Text, frm.lblRate.Text });
                frm.txtQty.Text = "20";
                // A receipt without a rate is refused with a message, and nothing is saved.
                Assert.Equal("Enter Rate", frm.SaveStock());
                frm.txtRate.Text = "6";
                Assert.Equal("Saved GR0041", frm.SaveStock());
                frm.optIssue.Checked = true;
                frm.txtQty.Text = "5";
                Assert.Equal("Saved IE0001", frm.SaveStock());
                frm.optPhysical.Checked = true;
                frm.txtQty.Text = "22";
                // Stock is 10 + 20 − 5 = 25 before this count. A physical count of 22 is stored as
                // an MD row of 3 at the item rate of 5, and on-hand becomes 22.
                Assert.Equal("Saved MD0001", frm.SaveStock());
                Assert.Equal("22", frm.lblQOH.Text);
                Assert.Equal(3, frm.grdTrn.Rows.Count);
            }
            Assert.Equal("GR|20|6|GR0041;IE|5|5|IE0001;MD|3|5|MD0001", string.Join(";", Db.Table("select TRN_TYPE,qty,Rate,Ref_No from POS_INV_ITEM_TRN where S_Code='VWS' order by AUTO_ID").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
            // The receipt counter has moved past the number just used.
            Assert.Equal("GR0042", Db.Scalar("select Ref_no from POS_INV_REF where s_Code='VWS' and TRN_TYPE='GR'"));
        }

        [Fact]
        public void ItemMaster_AddsAnItemWithItsOutletRate_ThenSetsItInactive()
        {
            // Rates are deleted before the item, since they are found through the item's ID.
            Db.Exec("delete from POS_ITEM_RATE where ITEMID in(select ID from POS_ITEM_MST where Item_Desc='VW Soup')");
            Db.Exec("delete from POS_ITEM_MST where Item_Desc='VW Soup'");
            int kit = Id("POS_KIT_MST", "KIT_DESC", "VW Kitchen", "insert into POS_KIT_MST(KIT_DESC,Status) values(@p0,'A')");
            int unit = Id("POS_UOM_MST", "UOM_DESC", "VWU", "insert into POS_UOM_MST(UOM_DESC,Status) values(@p0,'A')");
            // Scalar returns null when no row matches, so the tax structure is inserted only once.
            if (Db.Scalar("select ID from POS_Taxstru where Taxstrucode='VWT'") == null) Db.Exec("insert into POS_Taxstru(Taxstrucode,TaxStruName,status) values('VWT','VW Tax','A')");
            using (var frm = Shown(new frmItemMasterDetail()))
            {
                frm.SetField("Item_Desc", "VW Soup");
                frm.SetField("KITID", kit);
                frm.SetField("Main_Unit", unit);
                // Grid columns are outlet ID, rate and tax code.
                frm.grdLines.Rows.Add(pos.ToString(), "120", "VWT");
                // An empty string from SaveRow means the save succeeded.
                Assert.Equal("", frm.SaveRow());
                // The saved item is reloaded from the list and set inactive. The second save must
                // update that item, since the query below expects a single item-and-rate row.
                frm.ShowRow(frm.list.Rows.Cast<DataRow>().Single(r => r["Item_Desc"].Equals("VW Soup")));
                frm.SetField("Status", false);
                Assert.Equal("", frm.SaveRow());
            }
            DataRow dr = Db.Table("select a.KITID,a.Main_Unit,a.Status,r.POSID,r.Rate,r.TAXID from POS_ITEM_MST a inner join POS_ITEM_RATE r on r.ITEMID=a.ID where a.Item_Desc='VW Soup'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { kit, unit, false, pos, 120.0, "VWT" }, dr.ItemArray);
        }
    }
}
