namespace Prog {
    /// <summary>
    /// Sets where a split container divides (SplitContainer.SplitterDistance).
    /// </summary>
    internal sealed class ToolboxLayoutPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.SplitContainer s, int distance) { s.SplitterDistance = distance; }
    }
}
