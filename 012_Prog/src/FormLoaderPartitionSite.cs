namespace Prog {
    /// <summary>
    /// Resumes layout (Control.ResumeLayout): CheckAssembly on a child control, QuoteMenuItem on the form.
    /// </summary>
    internal sealed class FormLoaderPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, bool performLayout) { c.ResumeLayout(performLayout); }
        internal static void CheckAssembly(System.Windows.Forms.Control c, bool performLayout) { c.ResumeLayout(performLayout); }
    }
}
