namespace Controls
{
    /// <summary>
    /// Keys of the portfolio alert manager texts in the string table.
    /// </summary>
    internal static class StringCode
    {
        internal const string PFALERT_MGR_DELETE = "PFALERT_MGR_DELETE";
        internal const string PFALERT_MGR_EDIT = "PFALERT_MGR_EDIT";
        internal const string PFALERT_MGR_PURGE = "PFALERT_MGR_PURGE";
        internal const string PFALERT_MGR_SETALERT = "PFALERT_MGR_SETALERT";
    }
}
