namespace Controls
{
    /// <summary>
    /// Keys of the symbol menu's images.
    /// </summary>
    internal static class Img
    {
        internal const string Announcements = "Announcements";
        internal const string DeatilQuote = "DeatilQuote";
        internal const string Peerview = "Peerview";
        internal const string Profile = "Profile";
        internal const string Result_Summary = "Result_Summary";
    }
}
