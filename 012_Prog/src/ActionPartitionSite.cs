namespace Prog {
    /// <summary>
    /// The child controls of a control (Control.Controls).
    /// </summary>
    internal sealed class ActionPartitionSite {
        internal static System.Windows.Forms.Control.ControlCollection QuoteMenuItem(System.Windows.Forms.Control c) { return c.Controls; }
    }
}
