namespace Prog {
    /// <summary>
    /// Sets a control's background colour (Control.BackColor).
    /// </summary>
    internal sealed class PartitionProviderPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Drawing.Color color) { c.BackColor = color; }
    }
}
