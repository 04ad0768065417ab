namespace Prog {
    /// <summary>
    /// The first panel of a split container (SplitContainer.Panel1).
    /// </summary>
    internal sealed class PagePartitionSite {
        internal static System.Windows.Forms.SplitterPanel QuoteMenuItem(System.Windows.Forms.SplitContainer s) { return s.Panel1; }
    }
}
