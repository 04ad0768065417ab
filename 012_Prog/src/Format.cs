namespace Prog
{
    /// <summary>
    /// Number texts of the market-breadth window: a value in the given number format, and a count
    /// with thousands separators.
    /// </summary>
    public static class Format
    {
        public static string TruncateValue(ref double value, string format)
        {
            return value.ToString(format);
        }

        public static string TruncateValue(ref float value, string format)
        {
            return value.ToString(format);
        }

        public static string FormatNumeric(ref int value)
        {
            return value.ToString("#,##0");
        }
    }
}
