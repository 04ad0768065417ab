namespace Core
{
    /// <summary>
    /// Hidden-string table. Its table is not shipped and nothing is decoded: each offset gives the
    /// placeholder "UsefulTools.&lt;offset&gt;", so equal lookups stay equal and different ones differ.
    /// </summary>
    internal static class UsefulTools
    {
        internal static string GetString(int offset)
        {
            return "UsefulTools." + offset;
        }
    }
}
