namespace Prog {
    /// <summary>
    /// A new, empty time-and-sales range.
    /// </summary>
    internal sealed class AddinContextFileFactory {
        internal static System.Collections.Generic.List<System.Tuple<System.TimeSpan, float, int, float>> QuoteMenuItem() { return new System.Collections.Generic.List<System.Tuple<System.TimeSpan, float, int, float>>(); }
    }
}
