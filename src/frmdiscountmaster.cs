namespace Restaurant
{
    /// <summary>Bill discounts (POS_DISC_MST): a percent of the bill offered at billing.</summary>
    public partial class frmdiscountmaster : frmMasterEditor
    {
        public frmdiscountmaster() : base("Bill Discount", "POS_DISC_MST", "ID",
            new MasterField("Disc_Code", "Code") { Key = true }, new MasterField("Disc_Desc", "Description"), new MasterField("Disc_Per", "Discount %") { Number = true })
        {
        }
    }
}
