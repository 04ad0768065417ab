namespace Prog
{
    /// <summary>
    /// Events the sector and time-and-sales windows follow or raise: the theme change (the core's
    /// theme event), the feed's trade (with its token) and index updates as Core.UpCalls raises
    /// them, and ChangeSymbol holding its own name as its value, so that equal names meet.
    /// </summary>
    public static class Event
    {
        public const string ChangeSymbol = "ChangeSymbol";
        public const string ThemeChanged = Core.Command.THEME_CHANGED;
        public const string TimeSalestick = nameof(Core.UpCalls.MCode.TradeUpdate);
        public const string UpdateIndices = nameof(Core.UpCalls.MCode.IndicesUpdate);
    }
}
