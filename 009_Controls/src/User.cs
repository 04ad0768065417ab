namespace Controls
{
    /// <summary>
    /// Marks the heading entries that stand in the index lists above the user's own indices;
    /// such an entry is not an index and is never selected.
    /// </summary>
    internal static class User
    {
        internal const string Prefix = "--";
    }
}
