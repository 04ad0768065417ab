namespace Charting.Graph
{
    /// <summary>
    /// Keys of the stochastic and SuperTrend signals: the indicator series names, the signal keys
    /// and the trade sides the signals are tagged with.
    /// </summary>
    public static class QKeys
    {
        public enum Indicator
        {
            StochOsc,
            StochOsc2,
            SpTrend,
            SpTrendFill,
        }

        public enum Signal
        {
            StochOsc,
            SpTrend,
        }

        public enum TradeType
        {
            Buy,
            Sell,
        }
    }
}
