namespace Prog {
    /// <summary>
    /// Adds a control to a table layout cell (TableLayoutControlCollection.Add).
    /// </summary>
    internal sealed class AspectTypePartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutControlCollection controls, System.Windows.Forms.Control c, int column, int row) { controls.Add(c, column, row); }
    }
}
