namespace Data
{
    /// <summary>
    /// Call proxy: int.Parse(s); text that is not a number throws FormatException.
    /// </summary>
    internal sealed class NetworkSetPartitionSite
    {
        internal static int QuoteMenuItem(string s)
        {
            return int.Parse(s);
        }
    }
}
