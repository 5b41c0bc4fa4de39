/*
 * Runs the program's global data helpers against the database: finding a tax structure by name and
 * module, comparing date literals in SQL text with dates written as parameters, and surfacing SQL
 * errors as SqlException while the shared connection keeps working.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace Restaurant.Tests
{
    /// <summary>The program's own data code against the SQL Server stand-in.</summary>
    public class DataTests
    {
        [Fact]
        public void FindTaxStruId_FindsTheStructureOfItsModule()
        {
            // Deleting first lets the test rerun on the same database.
            Db.Exec("delete from POS_Taxstru where TaxStruName='DT GST'");
            Db.Exec("insert into POS_Taxstru(Taxstrucode,TaxStruName,Modules,status) values('DTB','DT GST','B','A')");
            Db.Exec("insert into POS_Taxstru(Taxstrucode,TaxStruName,Modules,status) values('DTI','dt gst','I','A')");
            // The two names differ only in case, and the module argument selects the 'I' row. An
            // unknown module gives an empty string.
            Assert.Equal(Db.Scalar("select ID from POS_Taxstru where Taxstrucode='DTI'").ToString(), global.findtaxstruid("DT GST", "I"));
            Assert.Equal("", global.findtaxstruid("DT GST", "X"));
        }

        [Fact]
        public void DateLiterals_FallInRangesOfDatesWrittenAsParameters()
        {
            Db.Exec("delete from POS_Transaction_log where TRN='DTRANGE'");
            // Only the middle time falls inside the queried range of one whole day. The first is
            // before it, and the last is exactly at the exclusive upper bound.
            foreach (var dt in new[] { new DateTime(2026, 11, 30, 23, 0, 0), new DateTime(2026, 12, 1, 9, 30, 0), new DateTime(2026, 12, 2) })
                Db.Exec("insert into POS_Transaction_log(DT,TRN) values(@p0,'DTRANGE')", dt);
            // The bounds are written as slash-formatted literals inside the SQL, while the rows
            // were written as DateTime parameters.
            var ds = global.GetDataset("select DT from POS_Transaction_log where TRN='DTRANGE' and DT>='2026/12/01' and DT<'2026/12/02 00:00' order by DT", "tbl");
            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), Convert.ToDateTime(ds.Tables[0].Rows[0]["DT"]));
        }

        [Fact]
        public void FailingStatement_ReachesTheProgramAsSqlException_AndTheConnectionGoesOn()
        {
            Db.Open();
            // A command on global.conn itself fails with the database's own message text.
            var ex = Assert.Throws<SqlException>(() => new SqlCommand("select * from POS_NO_SUCH_TABLE", global.conn).ExecuteNonQuery());
            Assert.Contains("no such table", ex.Message);
            Assert.Throws<SqlException>(() => global.GetDataset("select * from POS_NO_SUCH_TABLE", "tbl"));
            // After two failures, the same connection still answers a query.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from POS_COMP where Property_ID=1")));
        }
    }
}
