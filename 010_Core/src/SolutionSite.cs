namespace Core
{
    /// <summary>
    /// Hidden-string table. Its table is not shipped and nothing is decoded: each offset gives the
    /// placeholder "SolutionSite.&lt;offset&gt;", so equal lookups stay equal and different ones differ.
    /// </summary>
    internal static class SolutionSite
    {
        internal static string QuoteMenuItem(int offset)
        {
            return "SolutionSite." + offset;
        }
    }
}
