namespace Prog {
    /// <summary>
    /// Sets the column count of a table layout (TableLayoutPanel.ColumnCount).
    /// </summary>
    internal sealed class OutlineInfoPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutPanel t, int count) { t.ColumnCount = count; }
    }
}
