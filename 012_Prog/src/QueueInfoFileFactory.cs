namespace Prog {
    /// <summary>
    /// A decimal number as text (float.ToString).
    /// </summary>
    internal sealed class QueueInfoFileFactory {
        internal static string QuoteMenuItem(ref float f) { return f.ToString(); }
    }
}
