namespace Prog
{
    /// <summary>
    /// Numeric format strings of the roll-over figures.
    /// </summary>
    public static class NumberFormats
    {
        /// <summary>Two decimals, e.g. 12.345 gives "12.35".</summary>
        public const string FormatTwoPnt = "0.00";
    }
}
