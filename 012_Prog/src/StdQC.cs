namespace Prog
{
    // Call proxies of the trade row (BltData): each stands for the ordinary call its sites imply.

    internal static class StdQC
    {
        /// <summary>The quantity as text.</summary>
        internal static string QuoteStd(ref int value)
        {
            return value.ToString();
        }
    }

    internal static class StdQC2
    {
        /// <summary>The price as text in the given number format.</summary>
        internal static string QuoteStdQC2(ref double value, string format)
        {
            return value.ToString(format);
        }
    }
}
