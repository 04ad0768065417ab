namespace Prog {
    /// <summary>
    /// Names a control (Control.Name); CheckAssembly names the form itself.
    /// </summary>
    internal sealed class VectorInfoPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, string name) { c.Name = name; }
        internal static void CheckAssembly(System.Windows.Forms.Control c, string name) { c.Name = name; }
    }
}
