namespace Prog {
    /// <summary>
    /// Adds a token to a token list (List.Add).
    /// </summary>
    internal sealed class VectorListPartitionSite {
        internal static void QuoteMenuItem(System.Collections.Generic.List<int> list, int token) { list.Add(token); }
    }
}
