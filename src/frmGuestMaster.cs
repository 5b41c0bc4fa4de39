namespace Restaurant
{
    /// <summary>Guests (POS_Guest), known by phone as the delivery KOT finds them; city and country from POS_CITY_MST.</summary>
    public partial class frmGuestMaster : frmMasterEditor
    {
        public frmGuestMaster() : base("Guest Master", "POS_Guest", "ID",
            new MasterField("Phone", "Phone") { Key = true }, new MasterField("GuestName", "Name"),
            new MasterField("address_Line1", "Address 1"), new MasterField("address_Line2", "Address 2"), new MasterField("Email", "E-mail"),
            new MasterField("City", "City") { Sql = "select City,City from POS_CITY_MST where Status='A' order by City" },
            new MasterField("Country", "Country") { Sql = "select distinct Country,Country from POS_CITY_MST where Status='A' order by Country" })
        {
        }
    }
}
