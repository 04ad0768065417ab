namespace Prog {
    /// <summary>
    /// Shows a message (ConfirmBox.Show).
    /// </summary>
    internal sealed class ConfigPartitionSite {
        internal static System.Windows.Forms.DialogResult QuoteMenuItem(string text) { return Core.ConfirmBox.Show(text); }
    }
}
