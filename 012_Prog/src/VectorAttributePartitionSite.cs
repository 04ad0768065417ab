namespace Prog {
    /// <summary>
    /// Lets a control accept drops (Control.AllowDrop).
    /// </summary>
    internal sealed class VectorAttributePartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, bool allow) { c.AllowDrop = allow; }
    }
}
