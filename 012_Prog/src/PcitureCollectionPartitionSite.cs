namespace Prog {
    /// <summary>
    /// Sets the style of a combo box (ComboBox.DropDownStyle).
    /// </summary>
    internal sealed class PcitureCollectionPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.ComboBox c, System.Windows.Forms.ComboBoxStyle style) { c.DropDownStyle = style; }
    }
}
