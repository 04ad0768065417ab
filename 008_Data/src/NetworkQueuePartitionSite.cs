namespace Data
{
    /// <summary>
    /// Call proxy: the quantity's text, value.ToString().
    /// </summary>
    internal sealed class NetworkQueuePartitionSite
    {
        internal static string QuoteMenuItem(long value)
        {
            return value.ToString();
        }
    }
}
