namespace Prog
{
    /// <summary>
    /// The separator between the values a window keeps in one store entry.
    /// </summary>
    public static class Seperators
    {
        public const string SEP_COLON = ":";
    }
}
