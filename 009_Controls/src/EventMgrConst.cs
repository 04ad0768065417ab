namespace Controls
{
    /// <summary>
    /// Names of the events auto trading listens to: the feed's trade of a symbol (with its token),
    /// as Core.UpCalls raises it.
    /// </summary>
    internal static class EventMgrConst
    {
        internal const string e_UpdateActivate = nameof(Core.UpCalls.MCode.SymbolTradeUpdate);
    }
}
