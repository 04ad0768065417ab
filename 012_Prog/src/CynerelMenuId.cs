namespace Prog
{
    /// <summary>
    /// Event names of the menu commands; each holds its own name as its value, so that the
    /// window that adds a handler and the one that invokes it meet.
    /// </summary>
    public static class CynerelMenuId
    {
        public const string QuoteMenu = "QuoteMenu";
    }
}
