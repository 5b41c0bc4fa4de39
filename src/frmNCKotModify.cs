namespace Restaurant
{
    /// <summary>KOT modify on the unbilled NC KOTs (status 'Q').</summary>
    public class frmNCKotModify : frmKotModify
    {
        public frmNCKotModify()
        {
            sts = "Q";
            Text = "NC KOT Modify";
        }
    }
}
