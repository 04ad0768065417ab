namespace Prog {
    /// <summary>
    /// Docks a control (Control.Dock).
    /// </summary>
    internal sealed class ActivityServicePartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Windows.Forms.DockStyle dock) { c.Dock = dock; }
    }
}
