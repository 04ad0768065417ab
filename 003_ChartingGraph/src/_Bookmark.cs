namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class BookmarkManager
    {
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, int index) { control.TabIndex = index; }
    }

    internal sealed class BookmarkStream
    {
        internal static System.Windows.Forms.ToolStripTextBox QuoteMenuItem() { return new System.Windows.Forms.ToolStripTextBox(); }
    }

    internal sealed class BookmarkTable
    {
        internal static System.Windows.Forms.TableLayoutColumnStyleCollection QuoteMenuItem(System.Windows.Forms.TableLayoutPanel panel) { return panel.ColumnStyles; }
    }
}
