namespace Prog
{
    /// <summary>
    /// Caption keys of the deals window. Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class CThemesEvents
    {
        public const string Options = "Options";
    }
}
