/*
 * Runs SQL text against the database named by global.objmain's connection string, either filling a
 * DataSet or returning an affected-row count. Both methods share one static connection: each call
 * resets its string, opens it, and closes it in a finally block.
 */
using System.Data.SqlClient;
using System.Data;
using Restaurant;
using System.Windows.Forms;

namespace Restaurant
{
    public class dbclass
    {
        static SqlConnection conn = new SqlConnection();
        public static DataSet getDataset(string strquery)
        {
            // The string is set while the connection is closed, which the previous call's finally
            // block ensures.
            conn.ConnectionString = global.objmain.Get_ConnectionString();
            conn.Open();
            try
            {
                SqlDataAdapter ada = new SqlDataAdapter(strquery, conn);
                DataSet ds = new DataSet();
                ada.Fill(ds);
                return ds;
            }
            finally
            {
                conn.Close();
            }
        }

        public static int ExecuteNonQuery(string strsqlquery)
        {
            conn.ConnectionString = global.objmain.Get_ConnectionString();
            conn.Open();
            try
            {
                SqlCommand cmd = new SqlCommand(strsqlquery, conn);
                // This is the affected-row count for UPDATE, INSERT and DELETE; other statements
                // return -1.
                int rowcount = cmd.ExecuteNonQuery();
                return rowcount;
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
