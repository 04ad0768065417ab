namespace Prog {
    /// <summary>
    /// A new row style (new RowStyle).
    /// </summary>
    internal sealed class AspectQueuePartitionSite {
        internal static System.Windows.Forms.RowStyle QuoteMenuItem(System.Windows.Forms.SizeType type, float height) { return new System.Windows.Forms.RowStyle(type, height); }
    }
}
