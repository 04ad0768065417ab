namespace Prog
{
    /// <summary>
    /// What the time-and-sales summary chart counts; the summary window sets it to trades.
    /// </summary>
    public enum TnSSummaryType
    {
        Trades
    }
}
