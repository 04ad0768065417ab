namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class AddinStack
    {
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Drawing.Image image) { item.Image = image; }
    }

    internal sealed class AddinAttribute
    {
        internal static System.Windows.Forms.Control.ControlCollection QuoteMenuItem(System.Windows.Forms.Control control) { return control.Controls; }
        internal static System.Windows.Forms.Control.ControlCollection CheckAssembly(System.Windows.Forms.Control control) { return control.Controls; }
    }
}
