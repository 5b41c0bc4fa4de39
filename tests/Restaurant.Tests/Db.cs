using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

// One shared connection (global.conn) serves the program: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Restaurant.Tests
{
    /// <summary>
    /// The database the tests run on (test.sh starts the SQL Server stand-in on a fresh file):
    /// opens the program's connection and session as Program.Main does, and runs a test's own SQL.
    /// </summary>
    static class Db
    {
        public static readonly DateTime Today = new DateTime(2026, 12, 13);

        public static void Open()
        {
            global.ConnectionOpen();
            global.objmain.LoadSession();
            global.objmain.Set_SYSDATE(Today);
            global.objmain.SetUID("VELRITOR");
            global.objmain.SetUserTyp(1);
        }

        public static int Exec(string sql, params object[] values)
        {
            Open();
            return Command(sql, values).ExecuteNonQuery();
        }

        public static object Scalar(string sql, params object[] values)
        {
            Open();
            return Command(sql, values).ExecuteScalar();
        }

        public static DataTable Table(string sql, params object[] values)
        {
            Open();
            var dt = new DataTable();
            new SqlDataAdapter(Command(sql, values)).Fill(dt);
            return dt;
        }

        /// <summary>Id of the row of table whose col is name, inserted by insert (name as @p0) when missing.</summary>
        public static int Id(string table, string col, string name, string insert)
        {
            if (Scalar("select ID from " + table + " where " + col + "=@p0", name) == null) Exec(insert, name);
            return Convert.ToInt32(Scalar("select ID from " + table + " where " + col + "=@p0", name));
        }

        public static T Shown<T>(T frm) where T : System.Windows.Forms.Form
        {
            frm.Show();
            return frm;
        }

        /// <summary>Runs act, closing each message box (or form whose type name holds kind) that shows meanwhile; returns their captions.</summary>
        public static System.Collections.Generic.List<string> Answering(Action act, string kind = "MessageBox")
        {
            var shown = new System.Collections.Generic.List<string>();
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().FullName.Contains(kind)).ToArray()) { shown.Add(f.Text); f.Close(); }
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); }
            return shown;
        }

        /// <summary>Values bind to @p0, @p1, ... in the SQL.</summary>
        static SqlCommand Command(string sql, object[] values)
        {
            var cmd = new SqlCommand(sql, global.conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }
    }
}
