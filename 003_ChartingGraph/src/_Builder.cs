namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class Builder
    {
        internal static System.Windows.Forms.ToolStripButton QuoteMenuItem() { return new System.Windows.Forms.ToolStripButton(); }
    }
}
