namespace Prog {
    /// <summary>
    /// Disposes a component container (IContainer.Dispose).
    /// </summary>
    internal sealed class PathSetPartitionSite {
        internal static void QuoteMenuItem(System.ComponentModel.IContainer c) { c.Dispose(); }
    }
}
