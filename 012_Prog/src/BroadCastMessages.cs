namespace Prog
{
    /// <summary>
    /// Event names the option chain listens on for symbol, tick-status and last-trade-time updates.
    /// The tick status is the feed's end of a batch of trades and the last-trade time its
    /// last-trade date, as Core.UpCalls raises them; the others hold their own name as their value,
    /// so that equal names meet.
    /// </summary>
    public static class BroadCastMessages
    {
        public const string SymbolUpdate = "SymbolUpdate";
        public const string TickSts = nameof(Core.UpCalls.MCode.TradesUpdate);
        public const string LTDateTime = Core.EventManager.TIME_UPDATE_COMMAND;
        public const string SymbolChanged = "SymbolChanged";
    }
}
