/*
 * Defines the category editor over POS_GROUP_MST entirely by base constructor arguments: Grp_Code
 * marked as Key, a description and a remark.
 */
namespace Restaurant
{
    /// <summary>Item groups (POS_GROUP_MST), the back office's "Category".</summary>
    public partial class frmGroupMaster : frmMasterEditor
    {
        public frmGroupMaster() : base("Category Master", "POS_GROUP_MST", "ID",
            new MasterField("Grp_Code", "Code") { Key = true }, new MasterField("Grp_Desc", "Description"), new MasterField("Remark", "Remark"))
        {
        }
    }
}
