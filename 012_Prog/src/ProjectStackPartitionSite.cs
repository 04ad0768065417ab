namespace Prog {
    /// <summary>
    /// Sets a control's tab order (Control.TabIndex).
    /// </summary>
    internal sealed class ProjectStackPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, int index) { c.TabIndex = index; }
    }
}
