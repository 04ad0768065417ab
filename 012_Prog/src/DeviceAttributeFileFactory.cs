namespace Prog {
    /// <summary>
    /// Sets a time from hours, minutes and seconds (new TimeSpan).
    /// </summary>
    internal sealed class DeviceAttributeFileFactory {
        internal static void QuoteMenuItem(ref System.TimeSpan t, int hours, int minutes, int seconds) { t = new System.TimeSpan(hours, minutes, seconds); }
    }
}
