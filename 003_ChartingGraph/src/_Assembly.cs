namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class AssemblySettings
    {
        internal static System.Windows.Forms.ToolStripItemCollection QuoteMenuItem(System.Windows.Forms.ToolStripDropDownItem item) { return item.DropDownItems; }
    }

    internal sealed class AssemblyService
    {
        internal static System.Windows.Forms.RowStyle QuoteMenuItem(System.Windows.Forms.SizeType type, float height) { return new System.Windows.Forms.RowStyle(type, height); }
    }

    internal sealed class AssemblyToken
    {
        internal static System.Windows.Forms.ToolStripDropDownButton QuoteMenuItem() { return new System.Windows.Forms.ToolStripDropDownButton(); }
    }

    internal sealed class AssemblyInfo
    {
        internal static void QuoteMenuItem(System.Windows.Forms.ScrollBar bar, int value) { bar.Maximum = value; }
    }
}
