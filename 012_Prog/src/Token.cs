namespace Prog
{
    /// <summary>
    /// Symbol fields the live scanner reads: the day's high and low (the symbol table's HIGH and
    /// LOW), the series (the scrip master's Series column) and the product name (its own name as
    /// its value).
    /// </summary>
    public static class Token
    {
        public const string DAYHIGH = "HIGH";
        public const string DAYLOW = "LOW";
        public const string SERIES = "Series";
        public const string PNAME = "PNAME";
    }
}
