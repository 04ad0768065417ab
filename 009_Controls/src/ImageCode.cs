namespace Controls
{
    /// <summary>
    /// Keys of the portfolio alert manager images.
    /// </summary>
    internal static class ImageCode
    {
        internal const string CLOSE_DEFAULT = "CLOSE_DEFAULT";
        internal const string DELETE = "DELETE";
        internal const string EDIT = "EDIT";
        internal const string PFALERTMGR_SETALERT = "PFALERTMGR_SETALERT";
    }
}
