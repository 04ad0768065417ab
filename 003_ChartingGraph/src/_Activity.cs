namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class ActivityInvoker
    {
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Windows.Forms.AnchorStyles anchor) { control.Anchor = anchor; }
    }
}
