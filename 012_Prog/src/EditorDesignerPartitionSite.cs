namespace Prog {
    /// <summary>
    /// Sets the scaling dimensions of a container (ContainerControl.AutoScaleDimensions).
    /// </summary>
    internal sealed class EditorDesignerPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.ContainerControl c, System.Drawing.SizeF size) { c.AutoScaleDimensions = size; }
    }
}
