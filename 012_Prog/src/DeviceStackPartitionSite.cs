namespace Prog {
    /// <summary>
    /// Sets how a split container divides (SplitContainer.Orientation).
    /// </summary>
    internal sealed class DeviceStackPartitionSite {
        internal static void QuoteMenuItem(System.Windows.Forms.SplitContainer s, System.Windows.Forms.Orientation orientation) { s.Orientation = orientation; }
    }
}
