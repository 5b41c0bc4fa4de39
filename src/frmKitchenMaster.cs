namespace Restaurant
{
    /// <summary>Kitchens (POS_KIT_MST); an item's KITID names the kitchen its KOT prints in.</summary>
    public partial class frmKitchenMaster : frmMasterEditor
    {
        public frmKitchenMaster() : base("Kitchen Master", "POS_KIT_MST", "ID",
            new MasterField("Kit_Code", "Code") { Key = true }, new MasterField("KIT_DESC", "Description"), new MasterField("Remark", "Remark"))
        {
        }
    }
}
