namespace Prog {
    /// <summary>
    /// The number of entries of a price-change list (List.Count).
    /// </summary>
    internal sealed class ToolboxSerializerFileFactory {
        internal static int QuoteMenuItem(System.Collections.Generic.List<float> list) { return list.Count; }
    }
}
