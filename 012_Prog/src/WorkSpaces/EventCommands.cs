namespace Prog.WorkSpaces
{
    /// <summary>
    /// Events the linked-chart workspace follows: the theme change (the core's theme event).
    /// </summary>
    public static class EventCommands
    {
        public const string SetTheme = Core.Command.THEME_CHANGED;
    }
}
