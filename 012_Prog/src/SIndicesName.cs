namespace Prog
{
    /// <summary>
    /// Index names a window preselects. Each holds its own name as its value.
    /// </summary>
    public static class SIndicesName
    {
        public const string sBSE30 = "sBSE30";
    }
}
