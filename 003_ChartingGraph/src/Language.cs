namespace Charting.Graph
{
    /// <summary>
    /// A hidden string table read by offset. Its text is not shipped: each lookup answers a
    /// placeholder made of the class name and the offset, so equal lookups stay equal and
    /// different ones stay different.
    /// </summary>
    internal static class Language
    {
        internal static string Understood(int offset)
        {
            return "Language." + offset;
        }
    }
}
