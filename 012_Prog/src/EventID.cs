namespace Prog
{
    /// <summary>
    /// Events the market turnover calculation raises. Each holds its own name as its value, so
    /// that equal names meet.
    /// </summary>
    public static class EventID
    {
        public const string MktTurnOverChanged = "MktTurnOverChanged";
    }
}
