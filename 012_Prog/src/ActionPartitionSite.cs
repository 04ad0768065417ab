namespace Prog {
    /// <summary>
    /// The child controls of a control (Control.Controls): QuoteMenuItem on the window, CheckAssembly
    /// on a child control.
    /// </summary>
    internal sealed class ActionPartitionSite {
        internal static System.Windows.Forms.Control.ControlCollection QuoteMenuItem(System.Windows.Forms.Control c) { return c.Controls; }
        internal static System.Windows.Forms.Control.ControlCollection CheckAssembly(System.Windows.Forms.Control c) { return c.Controls; }
    }
}
