namespace Prog
{
    /// <summary>
    /// Image keys of the history windows. Each holds its own name as its value, so that equal
    /// names meet.
    /// </summary>
    public static class ResourceStrings
    {
        public const string Progress = "Progress";
    }
}
