namespace Prog {
    /// <summary>
    /// The second panel of a split container (SplitContainer.Panel2).
    /// </summary>
    internal sealed class ComponentResolverPartitionSite {
        internal static System.Windows.Forms.SplitterPanel QuoteMenuItem(System.Windows.Forms.SplitContainer s) { return s.Panel2; }
    }
}
