namespace Prog
{
    /// <summary>
    /// Events the sector and time-and-sales windows follow or raise: the theme change (the core's
    /// theme event) and others holding their own name as their value, so that equal names meet.
    /// </summary>
    public static class Event
    {
        public const string ChangeSymbol = "ChangeSymbol";
        public const string ThemeChanged = Core.Command.THEME_CHANGED;
        public const string TimeSalestick = "TimeSalestick";
        public const string UpdateIndices = "UpdateIndices";
    }
}
