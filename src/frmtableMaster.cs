namespace Restaurant
{
    /// <summary>Tables of each outlet (POS_Table_MST); the table chart lists the active ones by Ttop, then number.</summary>
    public partial class frmtableMaster : frmMasterEditor
    {
        public frmtableMaster() : base("Table Master", "POS_Table_MST", null,
            new MasterField("POSID", "Outlet") { Key = true, Sql = "select ID,POS_DESC from POS_POS_MST where Status='A' order by ID" },
            new MasterField("Table_No", "Table No") { Key = true }, new MasterField("Ttop", "Position") { Number = true }, new MasterField("Section", "Section"))
        {
            Status = "status";
        }
    }
}
