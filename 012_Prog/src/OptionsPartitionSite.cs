namespace Prog {
    /// <summary>
    /// Hangs a click handler on a button or menu item (ToolStripItem.Click).
    /// </summary>
    internal sealed class OptionsPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.EventHandler handler) { item.Click += handler; }
    }
}
