/*
 * Checks global.cs stock, costing, lookup, tax, date, resizing and dbclass calls against rows each
 * test inserts. It uses item codes in the 91xx range and store GLB, and adds GLC rows, other
 * items, or rows dated after Db.Today to show which rows each call leaves out.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>global.cs calls the stock, master and billing screens use, on rows each test writes.</summary>
    public class GlobalCallsTests
    {
        /// <summary>
        /// Writes one inventory transaction. The date text is parsed by DateTime.Parse.
        /// </summary>
        static void Trn(int code, string store, string type, string dt, double qty, double rate, double disc = 0) =>
            Db.Exec("insert into POS_INV_ITEM_TRN (Code,S_Code,TRN_TYPE,DT,qty,Rate,Disc) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6)", code, store, type, DateTime.Parse(dt), qty, rate, disc);

        /// <summary>
        /// The opening-balance row uses the item code as its ID too.
        /// </summary>
        static void Opening(int code, string store, double bal, double rate) =>
            Db.Exec("insert into POS_INV_ITEM_QOH (ID,code,S_Code,OP_BAL,OP_Rate) values (@p0,@p0,@p1,@p2,@p3)", code, store, bal, rate);

        [Fact]
        public void GetInvItemRate_FollowsEachCostingRule()
        {
            Db.Exec("insert into POS_INV_ITEM_MST (ID,Name,Main_Unit,Cost) values (9101,'GLB Rice',1,12)");
            Opening(9101, "GLB", 10, 15);
            Trn(9101, "GLB", "MR", "2026-12-01", 10, 20);
            Trn(9101, "GLC", "MR", "2026-12-02", 100, 1);
            Trn(9101, "GLB", "PU", "2026-12-05", 10, 30, 10);
            Trn(9102, "GLB", "MR", "2026-12-02", 100, 1);
            try
            {
                // C gives the master Cost of 12, and F also gives 12. L gives the last purchase
                // rate of 30, without the discount. A gives (10 × 15 + 10 × 20 + 10 × 30 less 10%
                // = 270) / 30 units = 620/30. The GLC receipt and item 9102 are not counted.
                foreach (var (rule, rate) in new[] { ("C", 12), ("F", 12), ("L", 30), ("A", 620 / 30.0) })
                {
                    // IssuePrice is shared global state, so the finally block restores it to C for
                    // later tests.
                    global.IssuePrice = rule;
                    Assert.Equal(rate, global.getinvitemrate("9101", Db.Today, "GLB"), 9);
                }
            }
            finally { global.IssuePrice = "C"; }
            // Passing the rule as an argument gives the same average without changing IssuePrice.
            Assert.Equal(620 / 30.0, global.getinvitemrate("9101", Db.Today, "GLB", "A"), 9);
        }

        [Fact]
        public void StockOnHand_AddsReceiptsAndTakesIssuesFromOpening()
        {
            Opening(9111, "GLB", 5, 1);
            Trn(9111, "GLB", "GR", "2026-12-01", 10, 2);
            Trn(9111, "GLB", "SP", "2026-12-02", 3, 2);
            Trn(9111, "GLB", "IE", "2026-12-03", 4, 2);
            Trn(9111, "GLB", "MR", "2026-12-04", 7, 3);
            // This SA row is dated after Db.Today, and the GLC receipt belongs to another store.
            Trn(9111, "GLB", "SA", "2026-12-20", 1, 2);
            Trn(9111, "GLC", "GR", "2026-12-01", 100, 2);
            Assert.Equal(14, global.findQOH("9111", "GLB", Db.Today));
            Assert.Equal(8, global.findQOHAsOnDate("9111", "GLB", Db.Today, out double value));
            Assert.Equal(7 * 3 - 4 * 2, value);
            // The transaction is only read through, then rolled back so nothing stays open on the
            // shared connection.
            var trn = global.conn.BeginTransaction();
            try { Assert.Equal(13, global.findQOHTrn("9111", "GLB", trn)); }
            finally { trn.Rollback(); }
        }

        [Fact]
        public void GetAveragePrice_IsEachItemsOwnRateInItsStore()
        {
            Opening(9121, "GLB", 10, 10);
            Trn(9121, "GLB", "GR", "2026-12-01", 10, 20);
            Trn(9121, "GLB", "IE", "2026-12-02", 5, 15);
            Trn(9121, "GLB", "GR", "2026-12-20", 50, 99);
            Trn(9121, "GLC", "GR", "2026-12-01", 50, 99);
            Trn(9122, "GLB", "SP", "2026-12-01", 4, 60, 10);
            // The opening 10 at 10 plus the receipt of 10 at 20 give 300/20 = 15. The issue at 15
            // leaves that unchanged. The receipt after Db.Today and the GLC receipt at 99 would
            // raise it if they were counted.
            Assert.Equal(15, global.getaverageprice("9121", "GLB", Db.Today), 9);
            // The only row for 9122 is 4 at 60 with a 10% discount, so its rate is 54.
            Assert.Equal(54, global.getaverageprice("9122", "GLB", Db.Today), 9);
        }

        [Fact]
        public void UomConversion_WorksBothWays()
        {
            // A conversion row is inserted for each direction, so either order of units finds a
            // row.
            Db.Exec("insert into POS_CUR_CONVERSION (From_CUR,TO_CUR,From_R,To_R,Flag) values ('GKG','GGM',1,1000,'U'),('GGM','GKG',1000,1,'U')");
            Assert.Equal(2000, global.UOM_Conversion("GKG", "GGM", 2));
            Assert.Equal(0.5, global.UOM_Conversion("GGM", "GKG", 500));
            Assert.Equal(0.5, global.Rate_Conversion("GGM", "GKG", 500));
        }

        [Fact]
        public void Lookups_FindCodeFromDescriptionAndBack()
        {
            Db.Exec("insert into POS_CAT_MST (Cat_Code,CAT_DESC) values ('GC91','GLB Soups')");
            Db.Exec("insert into POS_UOM_MST (UOM_DESC) values ('GLB Tray')");
            string uom = Db.Scalar("select ID from POS_UOM_MST where UOM_DESC='GLB Tray'").ToString();
            Assert.Equal("GC91", global.GetCatCode("GLB Soups"));
            Assert.Equal("GLB Soups", global.GetCatDesc("GC91"));
            Assert.Equal(uom, global.finduomID("GLB Tray"));
            Assert.Equal("GLB Tray", global.GetUOMDesc(uom));
        }

        [Fact]
        public void FindRate_StripsInclusiveTaxOnly()
        {
            Db.Exec("insert into POS_taxstrutrn (taxstruID,CalcType,factor) values (9131,'I',5),(9131,'I',13),(9132,'E',5)");
            // Structure 9131 includes 5% + 13% = 18% tax, so 118 / 1.18 = 100. The exclusive
            // structure 9132 leaves 118 as it is.
            Assert.Equal(100, global.FindRate(118, "9131", out string inc));
            Assert.Equal("I", inc);
            Assert.Equal(118, global.FindRate(118, "9132", out inc));
            Assert.Equal("E", inc);
        }

        [Fact]
        public void GetServerDate_IsTheServersClock()
        {
            Db.Open();
            // A minute either way allows for the time between the server call and DateTime.Now.
            Assert.InRange(global.GetServerDate(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ResizeAll_ScalesFormFromMainWindowSize()
        {
            // The main window is set to half of the 1024 × 746 the finally block restores, so
            // every bound scales by half.
            global.objmain.Set_Mdi_width(512);
            global.objmain.Set_Mdi_Height(373);
            var frm = new Form { Size = new System.Drawing.Size(400, 300) };
            var pnl = new Panel { Bounds = new System.Drawing.Rectangle(10, 20, 100, 50) };
            var btn = new Button { Bounds = new System.Drawing.Rectangle(40, 8, 60, 20) };
            pnl.Controls.Add(btn);
            frm.Controls.Add(pnl);
            try { global.ResizeAll(frm); }
            finally { global.objmain.Set_Mdi_width(1024); global.objmain.Set_Mdi_Height(746); }
            // The form is halved to 200 × 150, centred across (512 - 200) / 2 = 156.
            Assert.Equal(new System.Drawing.Rectangle(156, 112, 200, 150), frm.Bounds);
            Assert.Equal(new System.Drawing.Rectangle(5, 10, 50, 25), pnl.Bounds);
            // Child controls are halved in both position and size, relative to their parent.
            Assert.Equal(new System.Drawing.Rectangle(20, 4, 30, 10), btn.Bounds);
            // A group box on a parent half the design width scales its controls' fonts by half too.
            var grp = new GroupBox();
            var lbl = new Label { Bounds = new System.Drawing.Rectangle(40, 8, 60, 20), Font = new System.Drawing.Font("Arial", 10f) };
            grp.Controls.Add(lbl);
            new Panel { Size = new System.Drawing.Size(512, 768) }.Controls.Add(grp);
            global.ResizeAllGroup(grp);
            // Only x and width are halved. The label's y and height stay at 8 and 20.
            Assert.Equal(new System.Drawing.Rectangle(20, 8, 30, 20), lbl.Bounds);
            Assert.Equal(5f, lbl.Font.SizeInPoints);
        }

        [Fact]
        public void DbClass_OpensAndClosesOnEveryCall()
        {
            // Each call opens and closes its own connection, and returns the number of affected
            // rows.
            Assert.Equal(1, dbclass.ExecuteNonQuery("insert into POS_STORE_MST (S_CODE,s_name,property_Id) values ('GLD','GLB Bar',91)"));
            // A failing statement throws SqlException, and the calls after it still succeed.
            Assert.Throws<SqlException>(() => dbclass.ExecuteNonQuery("insert into POS_NO_SUCH_TABLE values (1)"));
            Assert.Equal(1, dbclass.ExecuteNonQuery("update POS_STORE_MST set s_name='GLB Cellar' where S_CODE='GLD'"));
            Assert.Equal("GLB Cellar", dbclass.getDataset("select s_name from POS_STORE_MST where S_CODE='GLD'").Tables[0].Rows[0][0]);
        }
    }
}
