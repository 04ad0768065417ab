namespace Prog {
    /// <summary>
    /// A new font (new Font(family, size, style, unit, charset)).
    /// </summary>
    internal sealed class ActivityQueuePartitionSite {
        internal static System.Drawing.Font QuoteMenuItem(string family, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit, byte charset) { return new System.Drawing.Font(family, size, style, unit, charset); }
    }
}
