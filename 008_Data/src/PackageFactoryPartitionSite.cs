namespace Data
{
    /// <summary>
    /// Call proxy: string equality (a == b).
    /// </summary>
    internal sealed class PackageFactoryPartitionSite
    {
        internal static bool QuoteMenuItem(string a, string b)
        {
            return a == b;
        }
    }
}
