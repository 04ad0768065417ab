namespace Prog {
    /// <summary>
    /// Hangs a mouse-click handler on a control (Control.MouseClick).
    /// </summary>
    internal sealed class AspectConverterFileFactory {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Windows.Forms.MouseEventHandler handler) { c.MouseClick += handler; }
    }
}
