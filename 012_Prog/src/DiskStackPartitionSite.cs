namespace Prog {
    /// <summary>
    /// A pointer-sized value as an int (IntPtr.ToInt32).
    /// </summary>
    internal sealed class DiskStackPartitionSite {
        internal static int QuoteMenuItem(ref System.IntPtr p) { return p.ToInt32(); }
    }
}
