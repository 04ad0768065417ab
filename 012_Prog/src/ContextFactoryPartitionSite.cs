namespace Prog {
    /// <summary>
    /// Places a control (Control.Location).
    /// </summary>
    internal sealed class ContextFactoryPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Drawing.Point location) { c.Location = location; }
    }
}
