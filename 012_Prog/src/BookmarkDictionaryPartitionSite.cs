namespace Prog {
    /// <summary>
    /// A new column style (new ColumnStyle).
    /// </summary>
    internal sealed class BookmarkDictionaryPartitionSite {
        internal static System.Windows.Forms.ColumnStyle QuoteMenuItem(System.Windows.Forms.SizeType type, float width) { return new System.Windows.Forms.ColumnStyle(type, width); }
    }
}
