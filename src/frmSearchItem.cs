using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Item Search: items whose name or code holds the text typed, with their group and their rate at each outlet.</summary>
    public partial class frmSearchItem : Form
    {
        public frmSearchItem()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        internal void txtSearch_TextChanged(object sender, EventArgs e)
        {
            grdItem.DataSource = BillTrn.Fill("select a.ID as Code,a.Item_Desc as Item,r.Rate,g.Grp_Desc as [Group],p.POS_DESC as Outlet from POS_ITEM_MST a left outer join POS_ITEM_RATE r on r.ITEMID=a.ID left outer join POS_POS_MST p on p.ID=r.POSID"
                + " left outer join POS_CAT_MST c on c.ID=a.CATID left outer join POS_GROUP_MST g on g.ID=c.GRPID where a.Item_Desc like @p0 or a.ID like @p0 order by a.Item_Desc,p.POS_DESC", "%" + txtSearch.Text.Trim() + "%");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
