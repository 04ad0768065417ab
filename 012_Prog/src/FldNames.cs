namespace Prog
{
    /// <summary>
    /// Names the advanced-chart workspace reads back its saved index chart by.
    /// </summary>
    public static class FldNames
    {
        /// <summary>The Sensex index, by the name the index lists give it.</summary>
        public const string _SENSEX = Strings.RIC.SENSEX;

        /// <summary>
        /// The script type of an index charted as a sector: the cash segment, as the chart gives
        /// its own sectors.
        /// </summary>
        public const string _SectorIndice = "NSE CASH";
    }
}
