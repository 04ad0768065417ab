namespace Prog {
    /// <summary>
    /// A new component container (new Container()).
    /// </summary>
    internal sealed class ConnectionAttributePartitionSite {
        internal static System.ComponentModel.IContainer QuoteMenuItem() { return new System.ComponentModel.Container(); }
    }
}
