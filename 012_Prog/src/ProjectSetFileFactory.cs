namespace Prog {
    /// <summary>
    /// The drop-down items of a menu (ToolStripDropDownItem.DropDownItems).
    /// </summary>
    internal sealed class ProjectSetFileFactory {
        internal static System.Windows.Forms.ToolStripItemCollection QuoteMenuItem(System.Windows.Forms.ToolStripDropDownItem menu) { return menu.DropDownItems; }
    }
}
