namespace Data
{
    /// <summary>
    /// Call proxy: string.IsNullOrEmpty(s).
    /// </summary>
    internal sealed class ActivatorSitePartitionSite
    {
        internal static bool QuoteMenuItem(string s)
        {
            return string.IsNullOrEmpty(s);
        }
    }
}
