namespace Prog {
    /// <summary>
    /// The row styles of a table layout (TableLayoutPanel.RowStyles).
    /// </summary>
    internal sealed class PartitionAttributePartitionSite {
        internal static System.Windows.Forms.TableLayoutRowStyleCollection QuoteMenuItem(System.Windows.Forms.TableLayoutPanel t) { return t.RowStyles; }
    }
}
