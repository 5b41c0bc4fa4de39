using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Asks for a user id and password. When they match an active user of POS_EMP_MST who holds
    /// the asked right (op of module mod with opflag; an administrator holds every right),
    /// getuserid is raised with that id; cancelling raises nothing.
    /// </summary>
    public partial class frmUserPermission : Form
    {
        public string op = "", mod = "", opflag = "";
        public event Action<string> getuserid;

        public frmUserPermission()
        {
            InitializeComponent();
        }

        /// <summary>The id of the user when the password and right check pass, "" otherwise.</summary>
        public string CheckUser(string uid, string password)
        {
            SqlCommand cmd = new SqlCommand("select usertyp from POS_EMP_MST where USERID=@uid and Password=@pwd and status='A'", global.conn);
            cmd.Parameters.AddWithValue("@uid", uid);
            cmd.Parameters.AddWithValue("@pwd", password);
            object typ = cmd.ExecuteScalar();
            if (typ == null || typ == DBNull.Value) return "";
            return Convert.ToInt32(typ) == 1 || global.objmain.Get_UserRight(uid, op, mod, opflag) ? uid : "";
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            string uid = CheckUser(txtuser.Text.Trim(), txtpassword.Text);
            if (uid == "")
            {
                MessageBox.Show("Invalid user, password or right", "Login");
                txtpassword.Text = "";
                txtpassword.Focus();
                return;
            }
            getuserid?.Invoke(uid);
            Close();
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
