/*
 * Holds the running session in static fields: user, outlet, shift, business date and company. Any
 * objmain instance reads and writes the same values. LoadSession fills the company and the
 * business date from POS_COMP and POS_Config. The remaining calls are thin getters and setters
 * over those fields, plus helpers that query global.conn directly: config flags, outlet counts,
 * user rights, a two-column pick list and the tax breakdown of one line. globalclass gives the
 * same connection, numbering and datasets under a second name.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Restaurant;

namespace Main
{
    /// <summary>
    /// The session of the running program: who is logged in, which outlet, which business date,
    /// the company, and the calls the screens share. One instance lives in global.objmain; the
    /// values frmWelcome reads by the class name are the same values.
    /// </summary>
    partial class objmain
    {
        /// <summary>
        /// Starts as today and is replaced by POS_Config.SYS_DATE in LoadSession, or by
        /// Set_SYSDATE.
        /// </summary>
        public static DateTime SYSDATE = DateTime.Today;
        public static int propertyID = 1;
        public static string IPADD = "";
        /// <summary>
        /// An empty string when the appSetting is absent.
        /// </summary>
        public static string OperationType = ConfigurationManager.AppSettings["OperationType"] ?? "";

        /// <summary>
        /// Static, so every objmain instance shares these values.
        /// </summary>
        static string compName = "", compCode = "";
        static string uid = "", returnValue = "", posCode = "", posName = "", reportFlag = "", shift = "", trnType = "", subModule = "", numKey = "";
        /// <summary>
        /// The main window size defaults to 1024 by 746 until the setters change it.
        /// </summary>
        static int userTyp, posType, mdiWidth = 1024, mdiHeight = 746;
        static frmpos frmPos;

        /// <summary>Reads the session values kept in the database: company, business date, shifts.</summary>
        public void LoadSession()
        {
            // Refreshes the IP address on each load.
            IPADD = Get_IPADD();
            // If POS_COMP holds several rows, the last row read wins. With no rows, the defaults
            // stay.
            foreach (DataRow dr in global.GetDataset("select * from POS_COMP", "tbl").Tables[0].Rows)
            {
                propertyID = Convert.ToInt32(dr["Property_ID"]);
                compName = dr["Comp_Name"].ToString();
                compCode = dr["Comp_Code"].ToString();
            }
            // A null SYS_DATE, or no config row, leaves the business date at its previous value,
            // which starts as today.
            foreach (DataRow dr in global.GetDataset("select SYS_DATE from POS_Config", "tbl").Tables[0].Rows)
                if (dr["SYS_DATE"] != DBNull.Value) SYSDATE = Convert.ToDateTime(dr["SYS_DATE"]);
        }

        /// <summary>
        /// Read once. A missing "POS" entry gives an empty string.
        /// </summary>
        static readonly string connectionString = ConfigurationManager.ConnectionStrings["POS"]?.ConnectionString ?? "";
        public string Get_ConnectionString() => connectionString;
        /// <summary>
        /// A keyword the string doesn't set gives the builder's default, which is empty for these
        /// three keys.
        /// </summary>
        string ConnectionPart(string key) => new SqlConnectionStringBuilder(Get_ConnectionString())[key].ToString();
        public string getServerName() => ConnectionPart("Data Source");
        public string getSqlUid() => ConnectionPart("User ID");
        public string getSqlpwd() => ConnectionPart("Password");

        public int Get_PropertyId() => propertyID;
        public string getPropertyID() => propertyID.ToString();
        public string getCompName() => compName;
        public string getCompCode() => compCode;
        public DateTime Get_SYSDATE() => SYSDATE;
        /// <summary>
        /// Changes the shared business date that every later Get_SYSDATE call returns.
        /// </summary>
        public void Set_SYSDATE(DateTime dt) { SYSDATE = dt; }
        public string Get_OperationType() => OperationType;

        public string Get_IPADD()
        {
            // Takes the first IPv4 address of this host.
            var ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return (ip ?? IPAddress.Loopback).ToString();
        }
        public string Get_MachineName() => Environment.MachineName;

        public string GetUID() => uid;
        /// <summary>
        /// Also copies the id to globalclass.UID, so the two names agree.
        /// </summary>
        public void SetUID(string id) { uid = id; globalclass.UID = id; }
        public void SetUserTyp(int typ) { userTyp = typ; }
        /// <summary>The logged-in user's id, which the screens compare with the administrator's id.</summary>
        public string GetUserAdmin() => uid;
        /// <summary>User type 1 is an administrator.</summary>
        public bool Get_AdminRights() => userTyp == 1;

        /// <summary>True when the user holds the right op of the module with the flag (POS_USER_RIGHTS).</summary>
        public bool Get_UserRight(string userid, string op, string module, string flag)
        {
            // Counts the matching rights rows, so duplicate rows still give true.
            using (var cmd = new SqlCommand("select count(*) from POS_USER_RIGHTS where USERID=@uid and OP=@op and Module=@module and Flag=@flag", global.conn))
            {
                // A null user id is sent as an empty string.
                cmd.Parameters.AddWithValue("@uid", userid ?? "");
                cmd.Parameters.AddWithValue("@op", op);
                cmd.Parameters.AddWithValue("@module", module);
                cmd.Parameters.AddWithValue("@flag", flag);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public string Get_ReturnValue() => returnValue;
        public void Set_ReturnValue(string value) { returnValue = value; }
        public string Get_strPosCode() => posCode;
        public void Set_strPosCode(string code) { posCode = code; }
        public string Get_strPosName() => posName;
        public void Set_strPosName(string name) { posName = name; }
        public int Get_StrPosType() => posType;
        public void Set_StrPosType(int typ) { posType = typ; }
        public string Get_reportflag() => reportFlag;
        public void Set_reportflag(string flag) { reportFlag = flag; }
        public string Get_Shift() => shift;
        public void Set_Shift(string s) { shift = s; }
        public void Set_TrnType(string typ) { trnType = typ; }
        public void Set_SubModule(string module) { subModule = module; }
        public void Set_Numkey(string key) { numKey = key; }
        public string Get_Numkey() => numKey;
        public void Set_FrmPos(frmpos frm) { frmPos = frm; }

        public int Get_Mdi_width() => mdiWidth;
        public int Get_Mdi_Height() => mdiHeight;
        public void Set_Mdi_width(int w) { mdiWidth = w; }
        public void Set_Mdi_Height(int h) { mdiHeight = h; }
        public Form Get_Mdipos() => global.MDIPOS;
        /// <summary>
        /// Null when no BillingForm is open.
        /// </summary>
        public Form Get_BillingForm() => Application.OpenForms.OfType<BillingForm>().FirstOrDefault();
        /// <summary>
        /// Does nothing when there is no main window.
        /// </summary>
        public void HideMain() { global.MDIPOS?.Hide(); }

        /// <summary>
        /// Queries POS_Config on every call and takes its first row, or null when the table is
        /// empty.
        /// </summary>
        DataRow ConfigRow() => global.GetDataset("select * from POS_Config", "tbl").Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
        /// <summary>
        /// False when there is no config row or the column is null.
        /// </summary>
        bool ConfigFlag(string column) { var dr = ConfigRow(); return dr != null && dr[column] != DBNull.Value && Convert.ToBoolean(dr[column]); }
        /// <summary>Billing runs on shifts (POS_Config.Act_Shift).</summary>
        public bool Get_g_strBOS() => ConfigFlag("Act_Shift");
        /// <summary>
        /// 0 when there is no config row or No_Shift is null.
        /// </summary>
        public int Get_intNoFShift() { var dr = ConfigRow(); return dr == null || dr["No_Shift"] == DBNull.Value ? 0 : Convert.ToInt32(dr["No_Shift"]); }
        /// <summary>Outlets are given to machines in POS_POS_Config.</summary>
        public bool Get_PosConfig() => Convert.ToInt32(new SqlCommand("select count(*) from POS_POS_Config", global.conn).ExecuteScalar()) > 0;

        /// <summary>
        /// The where text is appended after status='A', so it must begin with " and".
        /// </summary>
        int OutletCount(string where) => Convert.ToInt32(new SqlCommand("select count(*) from POS_POS_MST where status='A'" + where, global.conn).ExecuteScalar());
        public int Get_POSCOUNT() => OutletCount("");
        /// <summary>
        /// Counts the active outlets of types 0, 1 and 3.
        /// </summary>
        public int Get_RESPOSCOUNT() => OutletCount(" and POS_TYP in ('0','1','3')");
        /// <summary>
        /// Picks the active outlet of types 0, 1 or 3 with the lowest ID.
        /// </summary>
        DataRow RestOutlet() => global.GetDataset("select ID,POS_DESC from POS_POS_MST where status='A' and POS_TYP in ('0','1','3') order by ID", "tbl").Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
        /// <summary>
        /// Returns "" when no such outlet exists, and the same for the name below.
        /// </summary>
        public string Get_strRestPosCode() => RestOutlet()?["ID"].ToString() ?? "";
        public string Get_StrRestPosName() => RestOutlet()?["POS_DESC"].ToString() ?? "";

        // One set of colours, under the names the screens use.
        public Color Get_btnbackcolor1() => Color.FromArgb(70, 130, 180);
        public Color Get_btnbackcolor2() => Color.FromArgb(25, 25, 112);
        public Color Get_btnForecolor() => Color.White;
        /// <summary>
        /// Same colour as Get_btnForecolor.
        /// </summary>
        public Color Get_buttonforecolor() => Get_btnForecolor();
        public Color Get_FormBackColor1() => Color.FromArgb(240, 248, 255);
        public Color Get_FormBackColor2() => Color.FromArgb(176, 196, 222);
        /// <summary>
        /// These two return the form background colours under older names.
        /// </summary>
        public Color Get_bakcolor() => Get_FormBackColor1();
        public Color Get_forcolor() => Get_FormBackColor2();
        public Color Get_labelforecolor() => Color.Black;
        public Color Get_txtbackcolor() => Color.White;
        public Color Get_txtforecolor() => Color.Black;
        public Color Get_mandatorycolor() => Color.Red;

        /// <summary>Steps the main window's progress bar; it starts again from zero when full.</summary>
        public void incProgressBar()
        {
            // Does nothing before the main window exists.
            var bar = global.MDIPOS?.progressBar1;
            if (bar == null) return;
            // BeginInvoke runs the change on the bar's UI thread, so a worker thread may call
            // this. With Minimum 0 and Maximum 100, a value of 100 goes back to 0; otherwise it
            // goes up by one.
            bar.BeginInvoke((Action)(() => { bar.Visible = true; bar.Value = bar.Value >= bar.Maximum ? bar.Minimum : bar.Value + 1; }));
        }
        public void CancelProgressBar()
        {
            var bar = global.MDIPOS?.progressBar1;
            if (bar == null) return;
            // Resets the bar and hides it until the next step shows it again.
            bar.BeginInvoke((Action)(() => { bar.Value = bar.Minimum; bar.Visible = false; }));
        }

        /// <summary>
        /// A pick list over two columns of a table. Returns the first column of the chosen row
        /// (the text the calling combo shows), "" when nothing is chosen.
        /// </summary>
        public string Help_TwoColumn(string table, string col1, string col2, string head1, string head2, string title, int width1, int width2, string where)
        {
            // The table, columns and where text go into the SQL as given. An empty where adds no
            // WHERE clause.
            var ds = global.GetDataset("select " + col1 + "," + col2 + " from " + table + (where == "" ? "" : " where " + where), "tbl");
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, DataSource = ds.Tables[0] };
            // The window is as wide as the two columns together.
            var frm = new Form { Text = title, Width = width1 + width2, Height = 400, StartPosition = FormStartPosition.CenterScreen };
            // Stays "" if the window is closed without a choice.
            string chosen = "";
            // The grid makes its columns only once binding completes, so headers and the first
            // width are set here.
            grid.DataBindingComplete += (s, e) => { grid.Columns[0].HeaderText = head1; grid.Columns[0].Width = width1; grid.Columns[1].HeaderText = head2; };
            // A double click on the header row has RowIndex -1 and is ignored.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { chosen = grid.Rows[e.RowIndex].Cells[0].Value.ToString(); frm.Close(); } };
            // Enter picks the current row, just as a double click does.
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && grid.CurrentRow != null) { chosen = grid.CurrentRow.Cells[0].Value.ToString(); frm.Close(); } };
            frm.Controls.Add(grid);
            // Modal, so chosen is read only after the window closes.
            frm.ShowDialog();
            return chosen;
        }

        /// <summary>
        /// Taxes of one line under a tax structure (POS_taxstrutrn rows of taxstrucode): one entry
        /// per tax, joined by character 2, each entry its tax name, tax amount and taxable amount
        /// (for a tax on another tax, that tax) joined by character 1.
        /// </summary>
        public string CalculateTax(string taxStru, string amount, string discount, string unused)
        {
            // An empty amount or discount counts as 0. Other text is parsed with the current
            // culture.
            double amt = Convert.ToDouble(amount == "" ? "0" : amount), disc = Convert.ToDouble(discount == "" ? "0" : discount);
            // The inner join leaves out lines whose tax code is missing from POS_TAXCODE. TaxSrNo
            // sets the order of the entries.
            var da = new SqlDataAdapter("select a.TaxSrNo,a.TaxOn,a.taxNo,a.taxcode,b.TaxName from POS_taxstrutrn a,POS_TAXCODE b where a.taxcode=b.TaxCode and a.taxstrucode=@stru order by a.TaxSrNo", global.conn);
            // A null structure code is sent as an empty string.
            da.SelectCommand.Parameters.AddWithValue("@stru", taxStru ?? "");
            var dt = new DataTable();
            da.Fill(dt);
            var calc = new global();
            // With amount "100" and discount "10", a Val line's third part is 100.00, a Disc
            // line's is 90.00, and a Tax line's is the value dblRecTaxSecondStep gives for its
            // taxNo. No lines give "".
            return string.Join(((char)2).ToString(), dt.Rows.Cast<DataRow>().Select(dr =>
                dr["TaxName"] + ((char)1).ToString() + calc.dblRecTaxSecondStep(dr["TaxSrNo"].ToString(), taxStru, amt, disc, dr["taxcode"].ToString()).ToString("0.00")
                + ((char)1).ToString() + (dr["TaxOn"].ToString() == "Val" ? amt : dr["TaxOn"].ToString() == "Disc" ? amt - disc
                : calc.dblRecTaxSecondStep(dr["taxNo"].ToString(), taxStru, amt, disc, dr["taxcode"].ToString())).ToString("0.00")));
        }

        /// <summary>Shows a report in the viewer, in a window of its own.</summary>
        public void showReportViewer(CrystalDecisions.CrystalReports.Engine.ReportDocument doc)
        {
            // The viewer fills the whole window.
            var viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = doc };
            var frm = new Form { Text = "Report", WindowState = FormWindowState.Maximized };
            frm.Controls.Add(viewer);
            // Not modal, so the call returns while the report stays open.
            frm.Show();
        }
    }

    /// <summary>The session under its other name: the same connection, user and numbering.</summary>
    class globalclass
    {
        /// <summary>
        /// The same connection object as global.conn.
        /// </summary>
        public static SqlConnection conn => global.conn;
        /// <summary>
        /// A separate field that objmain.SetUID keeps equal to the session user.
        /// </summary>
        public static string UID = "";
        public static string GenNextNumber(string refno) => global.GenNextNumber(refno);
        public static DataSet GetDataset(string sql, string tbl) => global.GetDataset(sql, tbl);
    }
}
