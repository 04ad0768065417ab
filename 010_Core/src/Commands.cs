namespace Core
{
    /// <summary>
    /// Command and event ids shared across parts, and the tool tip formats of the option
    /// charts (chart keywords: #SERIESNAME, #VALX the strike, #VALY the value).
    /// </summary>
    public static class Commands
    {
        /// <summary>
        /// Raised with the text the start-up splash shows.
        /// </summary>
        public const string UpdateSplashMsg = "kDnld";
        public const string CM_TABLE_THEME_CHANGEDCOMMAND = Table.Themes.ThemeChanged;
        public const string CM_OPTION_UPDATETREEOI = nameof(UpCalls.Tuple.Sy_OI);
        public const string CM_TOOLTIP_NAMEVALUE = "#SERIESNAME\nStrike: #VALX\nValue: #VALY";
        public const string CM_TOOLTIP_NAMECHGPC = "#SERIESNAME\nStrike: #VALX\nChange: #VALY{N2}%";
        public const string CM_TOOLTIP_NAMENOCHG = "#SERIESNAME\nStrike: #VALX\nOI: #VALY{N0}";
    }
}
