/*
 * Configures the item editor over POS_ITEM_MST with its header fields and a grid of POS_ITEM_RATE
 * lines. Each line gives an outlet, a rate and a tax structure.
 */
namespace Restaurant
{
    /// <summary>Items (POS_ITEM_MST) with their category (under its group), kitchen, unit, cost and status, and per outlet their rate and tax structure (POS_ITEM_RATE) as the KOT screens read them.</summary>
    public partial class frmItemMasterDetail : frmMasterEditor
    {
        /// <summary>
        /// The category lookup shows "Group / Category". The left join keeps categories that have
        /// no group, which isnull turns into " / name". The clause order by 2 sorts on that label.
        /// </summary>
        public frmItemMasterDetail() : base("Item Master", "POS_ITEM_MST", "ID",
            new MasterField("Item_Desc", "Item") { Key = true },
            new MasterField("CATID", "Group / Category") { Sql = "select c.ID,isnull(g.Grp_Desc,'')+' / '+c.CAT_DESC from POS_CAT_MST c left outer join POS_GROUP_MST g on g.ID=c.GRPID where c.Status='A' order by 2" },
            new MasterField("KITID", "Kitchen") { Sql = "select ID,KIT_DESC from POS_KIT_MST where Status='A' order by KIT_DESC" },
            new MasterField("Main_Unit", "Unit") { Sql = "select ID,UOM_DESC from POS_UOM_MST order by UOM_DESC" },
            new MasterField("Item_Cost", "Cost") { Number = true },
            new MasterField("Status", "Active") { Check = true, Default = "True" })
        {
            Status = null;
            LineTable = "POS_ITEM_RATE";
            // Each rate line's ITEMID is tied to the item's ID.
            LineLinks.Add("ITEMID", "ID");
            // The outlet and tax structure lookups list only active rows.
            LineFields = new[]
            {
                new MasterField("POSID", "Outlet") { Sql = "select ID,POS_DESC from POS_POS_MST where Status='A' order by ID" },
                new MasterField("Rate", "Rate") { Number = true },
                new MasterField("TAXID", "Tax Structure") { Sql = "select Taxstrucode,TaxStruName from POS_Taxstru where status='A' order by TaxStruName" },
            };
        }
    }
}
