/*
 * Configures the card type editor wholly through arguments to the base master editor, adding no
 * code of its own.
 */
namespace Restaurant
{
    /// <summary>Card types (POS_CARD_TYPE_MST) as the day end closes their cards.</summary>
    public partial class frmCardMaster : frmMasterEditor
    {
        /// <summary>
        /// Type_Option and Period describe the span named by the After the period choice: where it
        /// starts (last use or issue date) and its length in days.
        /// </summary>
        public frmCardMaster() : base("Card Category", "POS_CARD_TYPE_MST", null,
            new MasterField("Code", "Code") { Key = true },
            new MasterField("Type", "Closes") { Items = new[] { "S=At every day change", "P=After the period" } },
            new MasterField("Type_Option", "Period From") { Items = new[] { "U=Last use", "D=Issue date" } },
            new MasterField("Period", "Period (days)") { Number = true })
        {
        }
    }
}
