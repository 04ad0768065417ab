namespace Core
{
    /// <summary>
    /// Hidden-string pieces. Nothing is decoded: each encoded text gives the placeholder
    /// "PageManager.&lt;text&gt;", and the separator constant its own placeholder.
    /// </summary>
    internal static class PageManager
    {
        internal const string colon = "PageManager.colon";

        internal static string Base64DecodeString(string encoded)
        {
            return "PageManager." + encoded;
        }
    }
}
