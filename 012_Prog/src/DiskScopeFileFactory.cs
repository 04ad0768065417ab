namespace Prog {
    /// <summary>
    /// The time of day of a moment (DateTime.TimeOfDay).
    /// </summary>
    internal sealed class DiskScopeFileFactory {
        internal static System.TimeSpan QuoteMenuItem(ref System.DateTime d) { return d.TimeOfDay; }
    }
}
