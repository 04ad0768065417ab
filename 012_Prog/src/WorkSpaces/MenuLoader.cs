namespace Prog.WorkSpaces
{
    /// <summary>
    /// Names the menu gives the system workspaces. Nothing in the code fixes their text, so each
    /// holds its own name, so that equal names meet.
    /// </summary>
    public static class MenuLoader
    {
        public const string WSStandardFo = "WSStandardFo";
    }
}
