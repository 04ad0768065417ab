namespace Prog {
    /// <summary>
    /// A token as text (int.ToString).
    /// </summary>
    internal sealed class AspectScopeFileFactory {
        internal static string QuoteMenuItem(int token) { return token.ToString(); }
    }
}
