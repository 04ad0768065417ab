namespace Prog {
    /// <summary>
    /// Sets a control's z-order among its siblings (ControlCollection.SetChildIndex).
    /// </summary>
    internal sealed class DeviceInfoPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control c, int index) { controls.SetChildIndex(c, index); }
    }
}
