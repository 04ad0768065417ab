namespace DT.Strings
{
    /// <summary>
    /// Button and caption texts of the favourite tools dialog. Each holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class Dialogs
    {
        public const string CANCEL = "CANCEL";
        public const string OK = "OK";
        public const string FAV_SELTOOLS = "FAV_SELTOOLS";
    }
}
