namespace Prog
{
    /// <summary>
    /// Address parts of the data-server downloads.
    /// </summary>
    public static class InternalPreferences
    {
        /// <summary>
        /// The scheme put before the data-server address, as SDManager's common download URL has it.
        /// </summary>
        public const string ScripMaster = "http://";
    }
}
