namespace Core
{
    /// <summary>
    /// Names of the main frame's tabs and panels, used as their EventManager ids and Store keys.
    /// </summary>
    public static class TabNames
    {
        public const string MessagesTab = "MessagesTab";
        public const string PromptTab = "PromptTab";
        public const string StatusPanel = "StatusPanel";
        public const string WatchPanelTabName = "Watch";
        public const string MultipleWatchList4 = "MultipleWatchList4";
        /// <summary>Joins the views of a multi-list workspace in its Store value.</summary>
        public const string SeperatorName = "|";
    }
}
