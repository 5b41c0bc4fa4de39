/*
 * Edits POS_EMP_MST rows through frmMasterEditor and adds a checked list of rights kept in
 * POS_USER_RIGHTS. RowShown ticks the entries whose two-letter code the shown user holds under
 * module 'S' and flag 'AD'. RowSaved rewrites that user's rights inside the transaction it is
 * given, so the list and the table stay keyed by the same codes.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Restaurant
{
    /// <summary>
    /// Users (POS_EMP_MST) and their rights (POS_USER_RIGHTS, module "S", flag "AD", as
    /// Get_UserRight and the login read them). Type 1 is an administrator and holds every right;
    /// any other user logs in only with "OG".
    /// </summary>
    public partial class frmuserRole : frmMasterEditor
    {
        /// <summary>The rights the screens ask for (Get_UserRight and CheckUserPermission calls).</summary>
        static readonly string[] Rights =
        {
            "OG - Log in, KOT generation", "OM - KOT modify", "OC - KOT cancel", "OS - Transfer item from KOT", "TT - Table transfer",
            "OR - KOT reprint", "TE - Billed table menu", "BG - Bill generation", "BM - Bill modify", "BS - Transfer item from bill",
            "SB - Bill settlement", "BC - Bill cancel", "BR - Bill reprint", "SV - Sale view, live sale", "DE - Date change, shift",
            "RD - Reports of any date",
        };

        public frmuserRole() : base("User Role", "POS_EMP_MST", null,
            new MasterField("USERID", "User ID") { Key = true }, new MasterField("Name", "Name"), new MasterField("Password", "Password") { Secret = true },
            new MasterField("usertyp", "User Type") { Items = new[] { "1=Administrator", "2=User" }, Default = "2" },
            new MasterField("DESG", "Designation") { Items = new[] { "Cashier", "Server" } })
        {
            Status = "status";
            InitializeComponent();
            // The items are added after InitializeComponent, which creates lstRights; Op and
            // CheckedItems later read back the item text.
            lstRights.Items.AddRange(Rights);
        }

        /// <summary>
        /// The code is the first two characters, so "BM - Bill modify" gives "BM"; every Rights
        /// entry must begin with its code.
        /// </summary>
        static string Op(object item) => item.ToString().Substring(0, 2);

        protected override void RowShown(DataRow dr)
        {
            // A null row clears every tick.
            HashSet<string> held = new HashSet<string>(dr == null ? new string[0]
                : BillTrn.Fill("select OP from POS_USER_RIGHTS where USERID=@p0 and Module='S' and Flag='AD'", dr["USERID"]).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            for (int i = 0; i < lstRights.Items.Count; i++) lstRights.SetItemChecked(i, held.Contains(Op(lstRights.Items[i])));
        }

        protected override void RowSaved(SqlTransaction trn, Dictionary<string, object> v)
        {
            // The delete is not limited to module 'S' or flag 'AD', so it removes every other
            // rights row of the user, while only 'S'/'AD' rows are written back.
            Exec(trn, "delete from POS_USER_RIGHTS where USERID=@p0", v["USERID"]);
            foreach (object item in lstRights.CheckedItems)
                Exec(trn, "insert into POS_USER_RIGHTS(USERID,OP,Module,Flag) values(@p0,@p1,'S','AD')", v["USERID"], Op(item));
        }
    }
}
