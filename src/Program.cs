using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant
{
    static class Program
    {
        /// <summary>
        /// Opens the database, shows the welcome screen while the configuration is brought up to
        /// date, asks for the user, then runs the back office, or with the argument "billing" the
        /// outlet picker that opens the billing window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            global.commandArg = args.Length > 0 ? args[0] : "";
            global.ConnectionOpen();
            global.objmain.LoadSession();
            frmWelcome welcome = new frmWelcome();
            welcome.Show();
            welcome.Refresh();
            global.objmain.LoadSession();
            welcome.Hide();
            if (!Login()) return;
            if (global.commandArg == "billing")
            {
                global.objmain.Set_ReturnValue("");
                new frmpos().ShowDialog();
            }
            else
            {
                Application.Run(new mdipos());
            }
        }

        /// <summary>Asks for a user and makes them the session's user; false when cancelled.</summary>
        static bool Login()
        {
            global.g_strCurrentUID = global.CheckUserPermission("S", "OG", "AD");
            if (global.g_strCurrentUID == "") return false;
            SqlCommand cmd = new SqlCommand("select usertyp from POS_EMP_MST where USERID=@uid and status='A'", global.conn);
            cmd.Parameters.AddWithValue("@uid", global.g_strCurrentUID);
            global.objmain.SetUID(global.g_strCurrentUID);
            global.objmain.SetUserTyp(Convert.ToInt32(cmd.ExecuteScalar()));
            return true;
        }
    }
}
