namespace Prog {
    /// <summary>
    /// Adds an entry to a price-change list (List.Add).
    /// </summary>
    internal sealed class AddinHelperFileFactory {
        internal static void QuoteMenuItem(System.Collections.Generic.List<float> list, float value) { list.Add(value); }
    }
}
