namespace Prog {
    /// <summary>
    /// Whether two times are equal (TimeSpan ==).
    /// </summary>
    internal sealed class PathTreeFileFactory {
        internal static bool QuoteMenuItem(System.TimeSpan a, System.TimeSpan b) { return a == b; }
    }
}
