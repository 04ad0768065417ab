namespace Prog {
    /// <summary>
    /// Whether one time is earlier than another (TimeSpan &lt;).
    /// </summary>
    internal sealed class FileSetFileFactory {
        internal static bool QuoteMenuItem(System.TimeSpan a, System.TimeSpan b) { return a < b; }
    }
}
