namespace Prog {
    /// <summary>
    /// Anchors a control (Control.Anchor).
    /// </summary>
    internal sealed class ProcessTokenPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Windows.Forms.AnchorStyles anchor) { c.Anchor = anchor; }
    }
}
