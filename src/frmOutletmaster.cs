/*
 * Sets up the shared master editor over the outlet rows of POS_POS_MST, keyed by ID: POS_CODE is
 * flagged as key, the type field defaults to 0 with five numbered choices, and Barcode and
 * Company_Card are check fields.
 */
namespace Restaurant
{
    /// <summary>Outlets (POS_POS_MST) of this property; POS_TYP decides which KOT screen the outlet opens.</summary>
    public partial class frmOutletmaster : frmMasterEditor
    {
        public frmOutletmaster() : base("Outlet Master", "POS_POS_MST", "ID",
            new MasterField("POS_CODE", "Code") { Key = true }, new MasterField("POS_DESC", "Description"),
            new MasterField("POS_TYP", "Type") { Default = "0", Items = new[] { "0=Restaurant", "2=Take Away", "3=Room Service", "4=Home Delivery", "5=Retail" } },
            new MasterField("CST", "CST No"), new MasterField("LST", "LST No"), new MasterField("Header", "Bill Header"), new MasterField("Footer", "Bill Footer"),
            new MasterField("Barcode", "Barcode") { Check = true }, new MasterField("Company_Card", "Company Card") { Check = true })
        {
            // Sets Property_ID in Fixed to the session's property, as frmOrderBillMaster's
            // constructor also does.
            Fixed["Property_ID"] = global.objmain.Get_PropertyId();
        }
    }
}
