namespace Prog.Alertmanager
{
    /// <summary>
    /// Number formats of the alert list: threshold and trigger prices, shown in the symbol
    /// table's price format (two decimals).
    /// </summary>
    public static class FlagBits
    {
        public const string ThrdPrice = "0.00";
    }
}
