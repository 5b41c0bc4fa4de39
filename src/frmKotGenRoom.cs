namespace Restaurant
{
    /// <summary>KOT entry: frmKotGenRest, which takes the outlet type into account.</summary>
    public class frmKotGenRoom : frmKotGenRest
    {
    }
}
