namespace Prog {
    /// <summary>
    /// Sets a control's margin (Control.Margin).
    /// </summary>
    internal sealed class ComponentAttributePartitionSite {
        internal static void CheckAssembly(System.Windows.Forms.Control c, System.Windows.Forms.Padding margin) { c.Margin = margin; }
    }
}
