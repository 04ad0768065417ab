namespace Prog {
    /// <summary>
    /// Closes a form (Form.Close).
    /// </summary>
    internal sealed class OutlineTypePartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Form f) { f.Close(); }
    }
}
