namespace Prog {
    /// <summary>
    /// Whether one time is later than another (TimeSpan &gt;).
    /// </summary>
    internal sealed class FormDesignerFileFactory {
        internal static bool QuoteMenuItem(System.TimeSpan a, System.TimeSpan b) { return a > b; }
    }
}
