namespace Prog {
    /// <summary>
    /// Adds a row style (TableLayoutRowStyleCollection.Add).
    /// </summary>
    internal sealed class ControlEditorPartitionSite {
        internal static int QuoteMenuItem(System.Windows.Forms.TableLayoutRowStyleCollection styles, System.Windows.Forms.RowStyle style) { return styles.Add(style); }
    }
}
