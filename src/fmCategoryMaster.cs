namespace Restaurant
{
    /// <summary>Categories (POS_CAT_MST) under a group, the back office's "Sub Category".</summary>
    public partial class fmCategoryMaster : frmMasterEditor
    {
        public fmCategoryMaster() : base("Sub Category Master", "POS_CAT_MST", "ID",
            new MasterField("Cat_Code", "Code") { Key = true }, new MasterField("CAT_DESC", "Description"),
            new MasterField("GRPID", "Category") { Sql = "select ID,Grp_Desc from POS_GROUP_MST where Status='A' order by Grp_Desc" })
        {
        }
    }
}
