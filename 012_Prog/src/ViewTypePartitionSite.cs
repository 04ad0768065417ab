namespace Prog {
    /// <summary>
    /// Sets a control's font (Control.Font).
    /// </summary>
    internal sealed class ViewTypePartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Drawing.Font font) { c.Font = font; }
    }
}
