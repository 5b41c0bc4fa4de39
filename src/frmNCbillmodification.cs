namespace Restaurant
{
    /// <summary>Bill modification for NC bills (status 'Q').</summary>
    public partial class frmNCbillmodification : frmbillmodification
    {
        public frmNCbillmodification() : base("Q")
        {
            Text = "NC Bill Modification";
        }
    }
}
