namespace Prog {
    /// <summary>
    /// Sets a form's client size (Form.ClientSize).
    /// </summary>
    internal sealed class AddinOptionsPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Form f, System.Drawing.Size size) { f.ClientSize = size; }
    }
}
