namespace Prog {
    /// <summary>
    /// Ends the initialization of a component (ISupportInitialize.EndInit).
    /// </summary>
    internal sealed class AssistantTokenPartitionSite {
        internal static void QuoteMenuItem(System.ComponentModel.ISupportInitialize c) { c.EndInit(); }
    }
}
