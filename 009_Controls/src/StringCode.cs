namespace Controls
{
    /// <summary>
    /// Keys of the portfolio alert manager texts in the string table.
    /// </summary>
    internal static class StringCode
    {
        internal const string PFALERT_MGR_DELETEx2 = "PFALERT_MGR_DELETEx2";
        internal const string PFALERT_MGR_EDITx2 = "PFALERT_MGR_EDITx2";
        internal const string PFALERT_MGR_PURGEx2 = "PFALERT_MGR_PURGEx2";
        internal const string PFALERT_MGR_SETALERTx2 = "PFALERT_MGR_SETALERTx2";
    }
}
