namespace Prog
{
    /// <summary>
    /// Event names the option chain listens on for symbol, tick-status and last-trade-time updates.
    /// Each holds its own name as its value, so that equal names meet.
    /// </summary>
    public static class BroadCastMessages
    {
        public const string SymbolUpdate = "SymbolUpdate";
        public const string TickSts = "TickSts";
        public const string LTDateTime = "LTDateTime";
        public const string SymbolChanged = "SymbolChanged";
    }
}
