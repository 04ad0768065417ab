namespace Prog {
    /// <summary>
    /// The text of a masked box (MaskedTextBox.Text).
    /// </summary>
    internal sealed class TreeNodeLoaderPartitionSite {
        internal static string QuoteMenuItem(System.Windows.Forms.MaskedTextBox box) { return box.Text; }
    }
}
