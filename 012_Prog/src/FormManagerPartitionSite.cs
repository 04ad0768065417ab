namespace Prog {
    /// <summary>
    /// Sets a control's text (Control.Text).
    /// </summary>
    internal sealed class FormManagerPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, string text) { c.Text = text; }
    }
}
