/*
 * Lets the user pick two tax structures from POS_Taxstru and moves every item rate row from the
 * first to the second with one update. The result goes to lblMsg.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Moves the items billed under one tax structure (POS_ITEM_RATE.TAXID, every outlet) to another.</summary>
    public partial class frmChangeTaxStructure : Form
    {
        public frmChangeTaxStructure()
        {
            InitializeComponent();
            BillTrn.Look(this);
            foreach (ComboBox cbo in new[] { cboFrom, cboTo })
            {
                cbo.DisplayMember = "TaxStruName";
                cbo.ValueMember = "Taxstrucode";
                cbo.DataSource = BillTrn.Fill("select Taxstrucode,TaxStruName from POS_Taxstru order by TaxStruName");
            }
        }

        internal string ChangeStructure()
        {
            string from = Convert.ToString(cboFrom.SelectedValue), to = Convert.ToString(cboTo.SelectedValue);
            // If no From structure is picked, or the same structure is on both sides, a message
            // comes back and nothing is updated.
            if (from == "" || from == to) return "Select two different tax structures";
            // Parameters are positional: to binds @p0 and from binds @p1. The count that Exec
            // returns is reported, so 12 gives "12 Item Rate(s) Moved".
            return frmMasterEditor.Exec(null, "update POS_ITEM_RATE set TAXID=@p0 where TAXID=@p1", to, from) + " Item Rate(s) Moved";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            lblMsg.Text = ChangeStructure();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
