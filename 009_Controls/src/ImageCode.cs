namespace Controls
{
    /// <summary>
    /// Keys of the portfolio alert manager images.
    /// </summary>
    internal static class ImageCode
    {
        internal const string CLOSE_DEFAULTx2 = "CLOSE_DEFAULTx2";
        internal const string DELETEx2 = "DELETEx2";
        internal const string EDITx2 = "EDITx2";
        internal const string PFALERTMGR_SETALERTx2 = "PFALERTMGR_SETALERTx2";
    }
}
