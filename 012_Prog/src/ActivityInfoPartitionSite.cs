namespace Prog {
    /// <summary>
    /// Counts the items of a menu (ToolStripItemCollection.Count).
    /// </summary>
    internal sealed class ActivityInfoPartitionSite {
        internal static int QuoteMenuItem(System.Windows.Forms.ToolStripItemCollection items) { return items.Count; }
    }
}
