namespace Prog {
    /// <summary>
    /// The controls of a table layout (TableLayoutPanel.Controls).
    /// </summary>
    internal sealed class ToolbarProviderPartitionSite {
        internal static System.Windows.Forms.TableLayoutControlCollection QuoteMenuItem(System.Windows.Forms.TableLayoutPanel t) { return t.Controls; }
    }
}
