namespace Prog {
    /// <summary>
    /// Sets a panel's border (Panel.BorderStyle).
    /// </summary>
    internal sealed class DeploymentEventArgsPartitionSite {
        internal static void CheckAssembly(System.Windows.Forms.Panel p, System.Windows.Forms.BorderStyle style) { p.BorderStyle = style; }
    }
}
