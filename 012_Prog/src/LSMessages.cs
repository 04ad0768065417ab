namespace Prog
{
    /// <summary>
    /// Events of the live scanner's new highs and lows: the feed's new day high or low of a symbol
    /// (with its token) and of an index (with its position), as Core.UpCalls raises them.
    /// </summary>
    public static class LSMessages
    {
        public const string OnLSHigh = nameof(Core.UpCalls.Tuple.Sy_High);
        public const string OnLSLow = nameof(Core.UpCalls.Tuple.Sy_Low);
        public const string OnLSIndexHigh = nameof(Core.UpCalls.MCode.HighLowUpdate);
        public const string OnLSIndexLow = nameof(Core.UpCalls.MCode.LowUpdate);
    }
}
