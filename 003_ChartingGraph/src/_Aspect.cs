namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class AspectEventArgs
    {
        internal static object QuoteMenuItem(System.ComponentModel.ComponentResourceManager resources, string name) { return resources.GetObject(name); }
    }

    internal sealed class AspectManager
    {
        internal static void QuoteMenuItem(System.Windows.Forms.Control control) { control.PerformLayout(); }
        internal static void CheckAssembly(System.Windows.Forms.Control control) { control.PerformLayout(); }
    }
}
