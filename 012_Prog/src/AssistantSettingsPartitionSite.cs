namespace Prog {
    /// <summary>
    /// Whether a token list holds a token (List.Contains).
    /// </summary>
    internal sealed class AssistantSettingsPartitionSite {
        internal static bool QuoteMenuItem(System.Collections.Generic.List<int> list, int token) { return list.Contains(token); }
    }
}
