namespace Prog {
    /// <summary>
    /// Whether a control must be called on its own thread (Control.InvokeRequired).
    /// </summary>
    internal sealed class WindowContextPartitionSite {
        internal static bool QuoteMenuItem(System.Windows.Forms.Control c) { return c.InvokeRequired; }
    }
}
