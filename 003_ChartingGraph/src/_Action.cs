namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class ActionTree
    {
        internal static System.Drawing.Font QuoteMenuItem(string family, float size, System.Drawing.FontStyle style) { return new System.Drawing.Font(family, size, style); }
    }

    internal sealed class ActionHelper
    {
        internal static void QuoteMenuItem(System.Windows.Forms.SplitContainer split, System.Windows.Forms.DockStyle dock) { split.Dock = dock; }
    }
}
