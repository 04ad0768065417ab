namespace Prog {
    /// <summary>
    /// A part of a text (string.Substring).
    /// </summary>
    internal sealed class AssistantStreamPartitionSite {
        internal static string QuoteMenuItem(string s, int start, int length) { return s.Substring(start, length); }
    }
}
