namespace Prog {
    /// <summary>
    /// The column styles of a table layout (TableLayoutPanel.ColumnStyles).
    /// </summary>
    internal sealed class DialogHelperPartitionSite {
        internal static System.Windows.Forms.TableLayoutColumnStyleCollection QuoteMenuItem(System.Windows.Forms.TableLayoutPanel t) { return t.ColumnStyles; }
    }
}
