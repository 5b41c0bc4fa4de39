using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmBillGen : Form
    {
        public ComboBox cbotable = new ComboBox();
        Label lblTable = new Label(), lblPax = new Label(), lblsteward = new Label(), lblGuestID = new Label();
        Label lblGuestPhoneHd = new Label(), lblNameHd = new Label(), lbladdhd = new Label(), AddLine2 = new Label();
        Button btnSave = new Button();
        DataGridView grd = new DataGridView();

        public frmBillGen()
        {
            lblNC = new Label();
        }

        /// <summary>Name of the steward (a user of POS_EMP_MST) by id.</summary>
        string findstewardname(string id)
        {
            return Lookup("select Name from POS_EMP_MST where UserID=@id", id);
        }

        /// <summary>Name of a variant, an item of POS_ITEM_MST, by its code.</summary>
        string findvariantname(string code)
        {
            return Lookup("select Item_Desc from POS_ITEM_MST where ID=@id", code);
        }

        string Lookup(string sql, string id)
        {
            SqlCommand cmd = new SqlCommand(sql, global.conn);
            cmd.Parameters.AddWithValue("@id", id);
            return Convert.ToString(cmd.ExecuteScalar());
        }
    }
}
