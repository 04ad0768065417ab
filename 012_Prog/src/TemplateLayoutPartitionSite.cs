namespace Prog {
    /// <summary>
    /// Shows a dialog (Form.ShowDialog).
    /// </summary>
    internal sealed class TemplateLayoutPartitionSite {
        internal static System.Windows.Forms.DialogResult QuoteMenuItem(System.Windows.Forms.Form dlg) { return dlg.ShowDialog(); }
    }
}
