namespace Data
{
    /// <summary>
    /// Call proxy: s.Substring(start, length); a short string throws ArgumentOutOfRangeException.
    /// </summary>
    internal sealed class DatabaseInfoPartitionSite
    {
        internal static string QuoteMenuItem(string s, int start, int length)
        {
            return s.Substring(start, length);
        }
    }
}
