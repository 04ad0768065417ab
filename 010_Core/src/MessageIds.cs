namespace Core
{
    /// <summary>
    /// EventManager ids.
    /// </summary>
    public static class MessageIds
    {
        /// <summary>
        /// Asks every themed control to repaint with the current colours.
        /// </summary>
        public const string DoInvalidateAll = Table.Themes.ThemeChanged;
    }
}
