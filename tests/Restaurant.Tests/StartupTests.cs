/*
 * Exercises the application's startup paths against a live database: the login check against the
 * employee and rights tables, opening Bill Generation from the billing window and from the start
 * window, seeding master tables when they are empty, and the table chart's colours and the login
 * it asks for before settlement. Each test first writes its own rows, deleting earlier ones so
 * reruns start alike. Shared state such as the operation type, the current user and the POS_Config
 * values is restored in finally blocks, so later tests see what they expect.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Restaurant.Tests
{
    public class StartupTests
    {
        [Fact]
        public void Login_RefusesAWrongPassword_AndAUserWithoutTheRight()
        {
            // Leftover rows from an earlier run are removed first, so the inserts cannot collide
            // and STUSER holds exactly the one right added below.
            Db.Exec("delete from POS_EMP_MST where USERID='STUSER'");
            Db.Exec("delete from POS_USER_RIGHTS where USERID='STUSER'");
            Db.Exec("insert into POS_EMP_MST(USERID,Name,Password,usertyp,status) values('STUSER','Cashier','pw',2,'A')");
            // The right granted is OG/S/AD, the same op, module and flag the login form is given
            // on the next line.
            Db.Exec("insert into POS_USER_RIGHTS(USERID,OP,Module,Flag) values('STUSER','OG','S','AD')");
            var login = new frmUserPermission { op = "OG", mod = "S", opflag = "AD" };
            // A wrong password yields an empty string, while the right password yields the user id
            // back.
            Assert.Equal("", login.CheckUser("VELRITOR", "wrong"));
            Assert.Equal("VELRITOR", login.CheckUser("VELRITOR", "admin"));
            Assert.Equal("STUSER", login.CheckUser("STUSER", "pw"));
            // STUSER has no rights row for op BG, so the same correct credentials are now refused
            // with an empty string.
            login.op = "BG";
            Assert.Equal("", login.CheckUser("STUSER", "pw"));
        }

        [Fact]
        public void BillGeneration_OpensForTheAdministratorWithoutALogin()
        {
            Db.Open();
            // With one restaurant outlet Bill Generation opens as a child of the billing window, else the outlet picker opens.
            var billing = new BillingForm();
            // Both entry points are tried in turn, calling the handlers directly with null sender
            // and arguments: the billing window's toolbar item, and the start window's button with
            // the billing window as its MDI parent.
            foreach (Action open in new Action[] { () => billing.Toolbillgenerate_Click(null, null), () => new frmstartmdi { MdiParent = billing }.btnBillGen_Click(null, null) })
            {
                Assert.Empty(Db.Answering(open, "Restaurant.frm"));
                // The outlet picker may open top-level while Bill Generation opens as an MDI
                // child, so both collections are merged and deduplicated. Closing them keeps the
                // second pass from passing on the first pass's windows.
                Form[] opened = Application.OpenForms.Cast<Form>().Concat(billing.MdiChildren).Where(f => f is frmBillGen || f is frmposmdi).Distinct().ToArray();
                Assert.NotEmpty(opened);
                foreach (Form f in opened) f.Close();
            }
        }

        [Fact]
        public void CheckTableBlank_SeedsTheMastersOfAnEmptyDatabase()
        {
            Action seed = () =>
            {
                foreach (var t in new[] { "POS_POS_MST", "POS_KIT_MST", "POS_GROUP_MST", "POS_TAXCODE", "POS_Taxstru", "POS_taxstrutrn", "POS_UOM_MST" })
                    Db.Exec("delete from " + t);
                // checkTableBlank is non-public, so it is reached by reflection on a fresh mdipos.
                typeof(mdipos).GetMethod("checkTableBlank", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new mdipos(), null);
            };
            // Operation type O seeds one outlet and the same masters, with the kitchen coded GEN.
            string type = Main.objmain.OperationType;
            Main.objmain.OperationType = "O";
            try { Assert.Empty(Db.Answering(seed)); }
            finally { Main.objmain.OperationType = type; }
            Assert.Equal("GEN", Db.Scalar("select Kit_Code from POS_KIT_MST"));
            Assert.Equal(1, Db.Scalar("select count(*) from POS_GROUP_MST"));
            Assert.True((int)Db.Scalar("select count(*) from POS_UOM_MST") > 0);
            // Seeding again under the restored operation type must give three outlets, still one
            // kitchen, two groups and one NT tax line, unlike the single-outlet result for type O.
            seed();
            Assert.Equal(new[] { "HD", "REST", "TA" }, Db.Table("select POS_CODE from POS_POS_MST order by POS_CODE").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(1, Db.Scalar("select count(*) from POS_KIT_MST"));
            Assert.Equal(2, Db.Scalar("select count(*) from POS_GROUP_MST"));
            Assert.Equal(1, Db.Scalar("select count(*) from POS_taxstrutrn where taxstrucode='NT'"));
            Assert.True((int)Db.Scalar("select count(*) from POS_UOM_MST") > 0);
        }

        [Fact]
        public void TableChart_ShowsAnOpenTableRedWithItsAmount_AndABilledTableOnlyWithTheRight()
        {
            // Outlet ID 95 belongs to this test; its rows in every transaction table are cleared
            // before the fixture is built.
            Db.Exec("delete from POS_POS_MST where ID=95");
            Db.Exec("delete from POS_Table_MST where POSID=95");
            Db.Exec("delete from POS_ORDER_TRN where POSID=95");
            Db.Exec("delete from POS_ITEM_TRN where POSID=95");
            Db.Exec("delete from POS_BILL_TRN where POSID=95");
            Db.Exec("insert into POS_POS_MST(ID,Property_ID,POS_CODE,POS_DESC,POS_TYP,Status) values(95,1,'ST','START TEST',0,'A')");
            Db.Exec("insert into POS_Table_MST(POSID,Table_No,Ttop,status) values(95,'S1',1,'A'),(95,'S2',2,'A'),(95,'S3',3,'A')");
            // KOT K95 is open on table S1, and K96 is billed as B96 on S3. S2 gets no order, so
            // the chart must show it as free.
            Db.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,STS,Bill_No) values(1,95,@p0,'K95','S1','',  'O',null),(1,95,@p0,'K96','S3','','B','B96')", Db.Today);
            Db.Exec("insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TOTAL,STS) values(1,95,@p0,'B96',90,'B')", Db.Today);
            // Quantity 2 at rate 60 gives 120, which the chart must print as "Amount: 120.00" on
            // S1.
            Db.Exec("insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,STS) values(1,95,@p0,'K95',1,1,2,60,120,'O')", Db.Today);
            // The update below needs a POS_Config row to change, so one is inserted when the table
            // is empty.
            if (Convert.ToInt32(Db.Scalar("select count(*) from POS_Config")) == 0) Db.Exec("insert into POS_Config(Property_ID) values(1)");
            object chart = Db.Scalar("select Table_Chart from POS_Config"), outlet = Db.Scalar("select Default_Outlet from POS_Config");
            Db.Exec("update POS_Config set Table_Chart=1, Default_Outlet=95");
            // frmstartmdi is shown inside an MDI container. DoEvents lets its load build the table
            // buttons before they are read.
            var main = new Form { IsMdiContainer = true };
            try
            {
                main.Show();
                var start = new frmstartmdi { MdiParent = main };
                start.Show();
                Application.DoEvents();
                var tables = start.Controls.Find("pnltable", true)[0].Controls.OfType<Button>().ToList();
                Assert.True(tables.Any(b => (string)b.Tag == "S1"), "tables " + string.Join(",", tables.Select(b => b.Tag)));
                Assert.Equal(Color.Red, tables.Single(b => (string)b.Tag == "S1").BackColor);
                Assert.Contains("Amount: 120.00", tables.Single(b => (string)b.Tag == "S1").Text);
                Assert.Equal(Color.White, tables.Single(b => (string)b.Tag == "S2").BackColor);
                // Each rebuild (every activation) frees the buttons it replaces.
                Action<string, object[]> call = (m, a) => typeof(frmstartmdi).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(start, a);
                // Raising the outlet change rebuilds the panel, so the S3 button is looked up
                // again afterwards rather than taken from the old list.
                call("cbooutlet_SelectedIndexChanged", new object[] { start, EventArgs.Empty });
                Assert.True(tables.All(b => b.IsDisposed));
                Button s3 = start.Controls.Find("pnltable", true)[0].Controls.OfType<Button>().Single(b => (string)b.Tag == "S3");
                // A user without the right cancels the login asked on pressing the billed table: settlement does not open.
                global.objmain.SetUID("STNORIGHT");
                var settlement = new System.Collections.Generic.List<string>();
                // The outer Answering records frmUserPermission windows and the inner one records
                // frmBillSettlement windows. The test expects exactly one "User Login" prompt and
                // no settlement.
                var logins = Db.Answering(() => settlement.AddRange(Db.Answering(() =>
                {
                    // The mouse-down handler runs before the click, in the order a real press
                    // raises them.
                    call("BtnItem_MouseDown", new object[] { s3, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    s3.PerformClick();
                }, "frmBillSettlement")), "frmUserPermission");
                Assert.Equal(new[] { "User Login" }, logins);
                Assert.Empty(settlement);
            }
            finally
            {
                // The current user, the container and the POS_Config values are restored even when
                // an assertion fails.
                global.objmain.SetUID("VELRITOR");
                main.Close();
                Db.Exec("update POS_Config set Table_Chart=@p0, Default_Outlet=@p1", chart, outlet);
            }
        }
    }
}
