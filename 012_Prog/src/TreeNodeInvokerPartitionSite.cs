namespace Prog {
    /// <summary>
    /// Adds a control to a control collection (ControlCollection.Add).
    /// </summary>
    internal sealed class TreeNodeInvokerPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control c) { controls.Add(c); }
    }
}
