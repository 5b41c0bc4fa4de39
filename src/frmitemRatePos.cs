/*
 * Shows every item with its rate and tax structure for the chosen outlet, and on save replaces all
 * of that outlet's rates in one transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Item rates of an outlet (POS_ITEM_RATE): every item with its rate and tax structure there.
    /// An item without a rate is not sold at the outlet.
    /// </summary>
    public partial class frmitemRatePos : Form
    {
        /// <summary>
        /// Filled on each outlet change and read back by SaveRates, so a save always writes the
        /// outlet that was last loaded.
        /// </summary>
        internal DataTable rates;

        public frmitemRatePos()
        {
            InitializeComponent();
            BillTrn.Look(this);
            colTax.DisplayMember = "TaxStruName";
            colTax.ValueMember = "Taxstrucode";
            colTax.DataSource = BillTrn.Fill("select Taxstrucode,TaxStruName from POS_Taxstru where status='A' order by TaxStruName");
            frmMasterEditor.ShowListText(grdRate);
            BillTrn.BindPOS(cboPOS);
        }

        private void frmitemRatePos_Load(object sender, EventArgs e)
        {
            // Fills the grid for the outlet selected when the form opens.
            cboPOS_SelectedIndexChanged(sender, e);
        }

        internal void cboPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The left join keeps items with no rate at this outlet, showing them with an empty
            // Rate.
            rates = BillTrn.Fill("select a.ID,a.Item_Desc,r.Rate,r.TAXID from POS_ITEM_MST a left outer join POS_ITEM_RATE r on r.ITEMID=a.ID and r.POSID=@p0 order by a.Item_Desc",
                Convert.ToString(cboPOS.SelectedValue));
            grdRate.DataSource = rates;
        }

        /// <summary>Writes the outlet's rates: the items given a rate, with their tax structures.</summary>
        internal void SaveRates()
        {
            string pos = Convert.ToString(cboPOS.SelectedValue);
            // Deleting then reinserting inside one transaction means clearing a rate removes it,
            // and a failure midway leaves the old rates.
            frmMasterEditor.InTransaction(trn =>
            {
                frmMasterEditor.Exec(trn, "delete from POS_ITEM_RATE where POSID=@p0", pos);
                foreach (DataRow dr in rates.Rows)
                    if (dr["Rate"] != DBNull.Value)
                        frmMasterEditor.Exec(trn, "insert into POS_ITEM_RATE(POSID,ITEMID,Rate,TAXID) values(@p0,@p1,@p2,@p3)", pos, dr["ID"], dr["Rate"], frmMasterEditor.ListValue(colTax, dr["TAXID"]));
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so its value reaches the table.
            grdRate.EndEdit();
            SaveRates();
            MessageBox.Show("Rates Saved", Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
