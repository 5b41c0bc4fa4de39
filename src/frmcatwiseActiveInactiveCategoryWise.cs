/*
 * Loads the categories into a list and, on OK, updates the Status of all items in the chosen
 * category with one statement.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Sets every item of a category active or inactive (POS_ITEM_MST.Status); the KOT screens offer only active items.</summary>
    public partial class frmcatwiseActiveInactiveCategoryWise : Form
    {
        public frmcatwiseActiveInactiveCategoryWise()
        {
            InitializeComponent();
            BillTrn.Look(this);
            cboCat.DisplayMember = "CAT_DESC";
            cboCat.ValueMember = "ID";
            cboCat.DataSource = BillTrn.Fill("select ID,CAT_DESC from POS_CAT_MST order by CAT_DESC");
        }

        internal string SetItems()
        {
            // Guards an empty category list.
            if (cboCat.SelectedValue == null) return "Select a category";
            // The message starts with what Exec returns, e.g. "12 Item(s) Set Inactive".
            return frmMasterEditor.Exec(null, "update POS_ITEM_MST set Status=@p0 where CATID=@p1", optActive.Checked, cboCat.SelectedValue)
                + " Item(s) Set " + (optActive.Checked ? "Active" : "Inactive");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            lblMsg.Text = SetItems();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
