namespace Prog.WorkSpaces
{
    /// <summary>
    /// Event and store names of the home page: the theme change it follows (the core's theme
    /// event) and the store key of its image setting (its own name as its value).
    /// </summary>
    public static class EventList
    {
        public const string ThemeChanged = Core.Command.THEME_CHANGED;
        public const string HomePageImg = "HomePageImg";
    }
}
