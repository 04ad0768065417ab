namespace Prog {
    /// <summary>
    /// Begins the initialization of a component (ISupportInitialize.BeginInit).
    /// </summary>
    internal sealed class DirectoryLoaderPartitionSite {
        internal static void QuoteMenuItem(System.ComponentModel.ISupportInitialize c) { c.BeginInit(); }
    }
}
