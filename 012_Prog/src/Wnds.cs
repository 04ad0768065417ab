namespace Prog
{
    /// <summary>
    /// Names under which WindowsBound keeps a window's saved bounds. Each holds its own name.
    /// </summary>
    public static class Wnds
    {
        public const string TScanner = "TScanner";
    }
}
