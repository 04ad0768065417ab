namespace Core
{
    /// <summary>
    /// Fixed names: the string keys of the common dialog texts, and the class and method that
    /// Core.Res.Strings looks up in the string resource assembly.
    /// </summary>
    public static class SysConstants
    {
        public const string AppTitle = "AppTitle";
        public const string KeyOK = "OK";
        public const string KeyNo = "No";
        public const string KeyCancel = "Cancel";
        /// <summary>
        /// The string class of the resource assembly (013_Res) and its Get(string) method.
        /// </summary>
        public const string StringClassName = "Strings.Strings";
        public const string StringGetMethod = "Get";
    }
}
