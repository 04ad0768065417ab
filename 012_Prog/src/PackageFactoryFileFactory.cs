namespace Prog {
    /// <summary>
    /// Reads a time of day (TimeSpan.Parse).
    /// </summary>
    internal sealed class PackageFactoryFileFactory {
        internal static System.TimeSpan QuoteMenuItem(string s) { return System.TimeSpan.Parse(s); }
    }
}
