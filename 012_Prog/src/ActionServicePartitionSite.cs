namespace Prog {
    /// <summary>
    /// Sets the drop-down width of a combo box (ComboBox.DropDownWidth).
    /// </summary>
    internal sealed class ActionServicePartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.ComboBox c, int width) { c.DropDownWidth = width; }
    }
}
