namespace Prog
{
    /// <summary>
    /// Events of the live scanner's new highs and lows. Each holds its own name as its value, so
    /// that equal names meet.
    /// </summary>
    public static class LSMessages
    {
        public const string OnLSHigh = "OnLSHigh";
        public const string OnLSLow = "OnLSLow";
        public const string OnLSIndexHigh = "OnLSIndexHigh";
        public const string OnLSIndexLow = "OnLSIndexLow";
    }
}
