/*
 * Tests the back-office master screens, each working on rows whose codes or names start with MST.
 * The forms are created through Shown and driven through their public members. SetField fills a
 * field, SaveRow returns "" on success or the message it would show, and ShowRow loads a row from
 * the form's list. Each test deletes its own leftover rows first. The numbering test restores
 * POS_Config in finally, and the category test sets its items active again at the end. Rates seeds
 * the outlets, items and category shared by the rate tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Restaurant;
using Xunit;

using static Restaurant.Tests.Db;

namespace Restaurant.Tests
{
    /// <summary>The back-office masters on rows of their own (codes starting "MST").</summary>
    public class MasterTests
    {
        public MasterTests()
        {
            // There is no Dispose here, so tests clear their own MST rows at the start rather than
            // after.
            Db.Open();
        }

        /// <summary>
        /// Returns the first row of the form's loaded list whose column text matches. First throws
        /// when no row matches.
        /// </summary>
        static DataRow Row(frmMasterEditor frm, string col, string value) => frm.list.Rows.Cast<DataRow>().First(r => r[col].ToString() == value);

        [Fact]
        public void SharedEditor_AddsChangesAndSetsInactive()
        {
            // Leftovers are removed so the first save below adds the kitchen rather than hitting
            // an existing code.
            Db.Exec("delete from POS_KIT_MST where Kit_Code like 'MSTK%'");
            using (var frm = Shown(new frmKitchenMaster()))
            {
                frm.SetField("Kit_Code", "MSTK1");
                frm.SetField("KIT_DESC", "Tandoor");
                Assert.Equal("", frm.SaveRow());
                // Reopening the saved row makes the next save change MSTK1.
                frm.ShowRow(Row(frm, "Kit_Code", "MSTK1"));
                frm.SetField("KIT_DESC", "Tandoor 2");
                frm.SetField("Status", "I");
                Assert.Equal("", frm.SaveRow());
            }
            // Single also proves the second save did not add another row.
            DataRow dr = Db.Table("select KIT_DESC,Status from POS_KIT_MST where Kit_Code='MSTK1'").Rows.Cast<DataRow>().Single();
            Assert.Equal("Tandoor 2", dr["KIT_DESC"]);
            Assert.Equal("I", dr["Status"]);
        }

        [Fact]
        public void SharedEditor_ShowsARowTheDatabaseRefuses_AndStaysOpen()
        {
            Db.Exec("delete from POS_ITEM_MST where Item_Desc='MST Nowhere'");
            using (var frm = Shown(new frmItemMasterDetail()))
            {
                frm.SetField("Item_Desc", "MST Nowhere");
                // A rate line with a blank outlet and a rate of 120, which the database refuses.
                frm.grdLines.Rows.Add("", "120", "");
                Assert.Equal(new[] { "Item Master" }, Db.Answering(() => frm.btnSave_Click(null, null)));
                // After the refusal the form stays open for correction.
                Assert.False(frm.IsDisposed);
            }
            // Nothing from the failed save reached the item table.
            Assert.Null(Db.Scalar("select ID from POS_ITEM_MST where Item_Desc='MST Nowhere'"));
        }

        [Fact]
        public void ItemMaster_SavesTheOutletPickedForARateByItsId()
        {
            // MST First exists beside MST Picked, so the final assert checks that the saved id is
            // the picked outlet's and not just any outlet's.
            Id("POS_POS_MST", "POS_CODE", "MSTF", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status,Property_ID) values(@p0,'MST First',0,'A',1)");
            int pos = Id("POS_POS_MST", "POS_CODE", "MSTP", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status,Property_ID) values(@p0,'MST Picked',0,'A',1)");
            Db.Exec("delete from POS_ITEM_MST where Item_Desc='MST Picked Tea'");
            using (var frm = Shown(new frmItemMasterDetail()))
            {
                frm.SetField("Item_Desc", "MST Picked Tea");
                // After a pick from the list, Mono's grid holds the outlet's text as the cell's value.
                frm.grdLines.Rows.Add("MST Picked", "40", "");
                Assert.Equal("", frm.SaveRow());
                // Reopened, the line shows the outlet's name; its list opened and left without a pick keeps the outlet.
                frm.ShowRow(Row(frm, "Item_Desc", "MST Picked Tea"));
                DataGridViewCell cell = frm.grdLines.Rows[0].Cells["POSID"];
                Assert.Equal("MST Picked", cell.FormattedValue);
                // Opening and ending an edit on the outlet cell without choosing anything must
                // leave the stored outlet id unchanged.
                frm.grdLines.CurrentCell = cell;
                Assert.True(frm.grdLines.BeginEdit(false));
                Assert.True(frm.grdLines.EndEdit());
                Assert.Equal("", frm.SaveRow());
            }
            // Both sides are compared as text, since the column's stored type may differ from int.
            Assert.Equal(pos.ToString(), Db.Scalar("select POSID from POS_ITEM_RATE where ITEMID=(select ID from POS_ITEM_MST where Item_Desc='MST Picked Tea')").ToString());
        }

        [Fact]
        public void SharedEditor_RefusesBlankOrDuplicateCode()
        {
            Db.Exec("delete from POS_Table_MST where Table_No like 'MST%'");
            int pos = Id("POS_POS_MST", "POS_CODE", "MSTA", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status,Property_ID) values(@p0,'MST A',0,'A',1)");
            using (var frm = Shown(new frmtableMaster()))
            {
                // With an outlet but no table number, the save is refused.
                frm.SetField("POSID", pos);
                Assert.Equal("Table No can't be blank", frm.SaveRow());
                frm.SetField("Table_No", "MST1");
                Assert.Equal("", frm.SaveRow());
                // The same outlet and table number as the row just saved trigger the duplicate
                // message.
                frm.SetField("POSID", pos);
                frm.SetField("Table_No", "MST1");
                Assert.Equal("Outlet, Table No already exists", frm.SaveRow());
            }
            // The one saved table got status A.
            Assert.Equal("A", Db.Scalar("select status from POS_Table_MST where POSID=@p0 and Table_No='MST1'", pos));
        }

        [Fact]
        public void TaxStructure_SavesLinesThatCalculateTaxReads()
        {
            Db.Exec("delete from POS_Taxstru where Taxstrucode='MSTS5'");
            Db.Exec("delete from POS_taxstrutrn where taxstrucode='MSTS5'");
            Id("POS_TAXCODE", "TaxCode", "MSTG", "insert into POS_TAXCODE(TaxCode,TaxName,Status,Prnord) values(@p0,'MST GST','A',1)");
            // The structure is opened for module S, which the save stores in Modules.
            using (var frm = Shown(global.objmain.TaxStructureMaster("S")))
            {
                frm.SetField("Taxstrucode", "MSTS5");
                // Line values: serial 1, code MSTG, calc type E, factor 5, on Val, and no taxNo.
                frm.grdLines.Rows.Add("1", "MSTG", "E", "5", "Val", "");
                Assert.Equal("", frm.SaveRow());
                frm.ShowRow(Row(frm, "Taxstrucode", "MSTS5"));
                // IsNewRow excludes the grid's empty entry row, so only the reloaded line is
                // counted.
                Assert.Equal(1, frm.grdLines.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("", frm.SaveRow());
            }
            // The line is linked to its header by the header's ID.
            Assert.Equal(Db.Scalar("select ID from POS_Taxstru where Taxstrucode='MSTS5'").ToString(), Db.Scalar("select taxstruID from POS_taxstrutrn where taxstrucode='MSTS5'").ToString());
            Assert.Equal("S", Db.Scalar("select Modules from POS_Taxstru where Taxstrucode='MSTS5'"));
            Assert.Equal("MST GST\u00015.00\u0001100.00", global.objmain.CalculateTax("MSTS5", "100", "0", null));
        }

        [Fact]
        public void UserRole_CreatedUserLogsInAndHoldsOnlyItsRights()
        {
            Db.Exec("delete from POS_EMP_MST where USERID='MSTU'");
            Db.Exec("delete from POS_USER_RIGHTS where USERID='MSTU'");
            using (var frm = Shown(new frmuserRole()))
            {
                frm.SetField("USERID", "MSTU");
                frm.SetField("Password", "pw");
                // Checks items 0 and 7 of the rights list, whose codes begin with OG and BG.
                foreach (int i in new[] { 0, 7 }) frm.lstRights.SetItemChecked(i, true);
                Assert.Equal("", frm.SaveRow());
                frm.ShowRow(Row(frm, "USERID", "MSTU"));
                Assert.Equal(new[] { "OG", "BG" }, frm.lstRights.CheckedItems.Cast<string>().Select(s => s.Substring(0, 2)));
            }
            // Permission check for right OG in module S with flag AD.
            var login = new frmUserPermission { op = "OG", mod = "S", opflag = "AD" };
            // CheckUser returns the user id for the right password and "" for a wrong one.
            Assert.Equal("MSTU", login.CheckUser("MSTU", "pw"));
            Assert.Equal("", login.CheckUser("MSTU", "wrong"));
            // BG was granted and BC was not.
            Assert.True(global.objmain.Get_UserRight("MSTU", "BG", "S", "AD"));
            Assert.False(global.objmain.Get_UserRight("MSTU", "BC", "S", "AD"));
        }

        [Fact]
        public void Numbering_SavesNextNumbersAndFormats_RefusesUsedNumber()
        {
            if (Convert.ToInt32(Db.Scalar("select count(*) from POS_Config")) == 0) Db.Exec("insert into POS_Config(DAY_REFNO) values('D000001')");
            int pos = Id("POS_POS_MST", "POS_CODE", "MSTA", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status,Property_ID) values(@p0,'MST A',0,'A',1)");
            // The two numbers are kept so finally can restore them, because SaveRow writes them
            // into POS_Config.
            DataRow cfg = Db.Table("select ORD_REFNO,BILL_REFNO from POS_Config").Rows[0];
            Db.Exec("delete from POS_BILL_TRN where BILL_NO='MSTB7'");
            // An existing bill with number MSTB7 makes that number count as used.
            Db.Exec("insert into POS_BILL_TRN(POSID,BILL_NO) values(@p0,'MSTB7')", pos);
            try
            {
                using (var frm = Shown(new frmOrderBillMaster()))
                {
                    frm.ShowRow(Row(frm, "ID", pos.ToString()));
                    frm.SetField("Bill_Format", 2);
                    frm.txtKotNo.Text = "MSTK900";
                    frm.txtBillNo.Text = "MSTB7";
                    // Three cases in turn: a number already used, a number with no trailing
                    // digits, and an accepted number.
                    Assert.Equal("Bill No MSTB7 is already used", frm.SaveRow());
                    frm.txtBillNo.Text = "MSTB";
                    Assert.Equal("KOT and Bill No must end in digits", frm.SaveRow());
                    frm.txtBillNo.Text = "MSTB900";
                    Assert.Equal("", frm.SaveRow());
                }
                // The numbers go to POS_Config and the format goes to the outlet row.
                Assert.Equal("MSTK900", Db.Scalar("select ORD_REFNO from POS_Config"));
                Assert.Equal("MSTB900", Db.Scalar("select BILL_REFNO from POS_Config"));
                Assert.Equal(2, Convert.ToInt32(Db.Scalar("select Bill_Format from POS_POS_MST where ID=@p0", pos)));
            }
            finally
            {
                Db.Exec("update POS_Config set ORD_REFNO=@p0,BILL_REFNO=@p1", cfg[0], cfg[1]);
                Db.Exec("delete from POS_BILL_TRN where BILL_NO='MSTB7'");
            }
        }

        /// <summary>Outlets MST A and MST B and two items of category MSTC; returns their ids.</summary>
        static int[] Rates()
        {
            // Returned in this order: [0] MST A, [1] MST B, [2] MST Tea, [3] MST Coffee, [4] the
            // category.
            int cat = Id("POS_CAT_MST", "Cat_Code", "MSTC", "insert into POS_CAT_MST(Cat_Code,CAT_DESC) values(@p0,'MST Cat')");
            int[] ids =
            {
                Id("POS_POS_MST", "POS_CODE", "MSTA", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status,Property_ID) values(@p0,'MST A',0,'A',1)"),
                Id("POS_POS_MST", "POS_CODE", "MSTB", "insert into POS_POS_MST(POS_CODE,POS_DESC,POS_TYP,Status,Property_ID) values(@p0,'MST B',0,'A',1)"),
                Id("POS_ITEM_MST", "Item_Desc", "MST Tea", "insert into POS_ITEM_MST(Item_Desc,CATID,Status) values(@p0," + cat + ",1)"),
                Id("POS_ITEM_MST", "Item_Desc", "MST Coffee", "insert into POS_ITEM_MST(Item_Desc,CATID,Status) values(@p0," + cat + ",1)"),
                cat,
            };
            // Only the rates of the two MST outlets are cleared, so each rate test starts from
            // none.
            Db.Exec("delete from POS_ITEM_RATE where POSID in (@p0,@p1)", ids[0], ids[1]);
            return ids;
        }

        [Fact]
        public void ItemRate_SavesTheOutletsRates()
        {
            int[] id = Rates();
            Db.Exec("delete from POS_Taxstru where Taxstrucode='MSTT'");
            Db.Exec("insert into POS_Taxstru(Taxstrucode,TaxStruName,status) values('MSTT','MST Tax','A')");
            using (var frm = Shown(new frmitemRatePos()))
            {
                // Choosing the outlet loads its item rates into frm.rates.
                frm.cboPOS.SelectedValue = id[0];
                DataRow rate = frm.rates.Rows.Cast<DataRow>().First(r => Convert.ToInt32(r["ID"]) == id[2]);
                rate["Rate"] = 25.0;
                // The structure's name is written in, and the save must store its code MSTT.
                rate["TAXID"] = "MST Tax"; // what Mono's grid writes when a structure is picked from the list
                frm.SaveRates();
            }
            Assert.Equal("25 MSTT", string.Join(" ", Db.Table("select Rate,TAXID from POS_ITEM_RATE where POSID=@p0 and ITEMID=@p1", id[0], id[2]).Rows[0].ItemArray));
            // Only the edited item gets a rate row. MST Coffee, left without a rate, gets none.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from POS_ITEM_RATE where POSID=@p0", id[0])));
        }

        [Fact]
        public void CopyRate_ReplacesTheOtherOutletsRates()
        {
            int[] id = Rates();
            // Outlet A has Tea at 50 and outlet B has Coffee at 10.
            Db.Exec("insert into POS_ITEM_RATE(POSID,ITEMID,Rate,TAXID) values(@p0,@p1,50,'NT')", id[0], id[2]);
            Db.Exec("insert into POS_ITEM_RATE(POSID,ITEMID,Rate,TAXID) values(@p0,@p1,10,'NT')", id[1], id[3]);
            using (var frm = Shown(new frmCopyRatetoAnotherPOS()))
            {
                frm.cboFrom.SelectedValue = frm.cboTo.SelectedValue = id[0];
                // The same outlet on both sides is refused before anything is copied.
                Assert.Equal("Select two different outlets", frm.CopyRates());
                frm.cboTo.SelectedValue = id[1];
                Assert.Equal("1 Rate(s) Copied", frm.CopyRates());
            }
            // Single shows that B's Coffee rate is gone and only the copied Tea rate remains.
            DataRow dr = Db.Table("select ITEMID,Rate from POS_ITEM_RATE where POSID=@p0", id[1]).Rows.Cast<DataRow>().Single();
            // Both values are converted, since the database types may differ from int and double.
            Assert.Equal(new object[] { id[2], 50.0 }, new object[] { Convert.ToInt32(dr[0]), Convert.ToDouble(dr[1]) });
        }

        [Fact]
        public void ChangeTaxStructure_MovesItemRates()
        {
            int[] id = Rates();
            foreach (string s in new[] { "MSTT1", "MSTT2" }) Id("POS_Taxstru", "Taxstrucode", s, "insert into POS_Taxstru(Taxstrucode,TaxStruName,status) values(@p0,@p0,'A')");
            // Only Tea uses MSTT1. Coffee on NT must not move.
            Db.Exec("insert into POS_ITEM_RATE(POSID,ITEMID,Rate,TAXID) values(@p0,@p1,50,'MSTT1')", id[0], id[2]);
            Db.Exec("insert into POS_ITEM_RATE(POSID,ITEMID,Rate,TAXID) values(@p0,@p1,50,'NT')", id[0], id[3]);
            using (var frm = Shown(new frmChangeTaxStructure()))
            {
                frm.cboFrom.SelectedValue = "MSTT1";
                frm.cboTo.SelectedValue = "MSTT2";
                Assert.Equal("1 Item Rate(s) Moved", frm.ChangeStructure());
            }
            Assert.Equal(new[] { "MSTT2", "NT" }, Db.Table("select TAXID from POS_ITEM_RATE where POSID=@p0 order by ITEMID", id[0]).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void CategoryActivation_SetsItsItemsStatus()
        {
            int[] id = Rates();
            using (var frm = Shown(new frmcatwiseActiveInactiveCategoryWise()))
            {
                // Selecting the category and Inactive, then SetItems, sets both MST items.
                frm.cboCat.SelectedValue = id[4];
                frm.optInactive.Checked = true;
                Assert.Equal("2 Item(s) Set Inactive", frm.SetItems());
            }
            // No item of the category is left with Status 1.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from POS_ITEM_MST where CATID=@p0 and Status=1", id[4])));
            // The items are set active again because the other rate tests reuse them.
            Db.Exec("update POS_ITEM_MST set Status=1 where CATID=@p0", id[4]);
        }
    }
}
