namespace Prog
{
    /// <summary>
    /// A hidden string table. Its text is not shipped: each lookup answers a placeholder made of
    /// the class name and the offset, so equal lookups stay equal and different ones stay
    /// different.
    /// </summary>
    internal sealed class KeyNamesPool
    {
        internal static string QuoteMenuItem(int offset)
        {
            return "KeyNamesPool." + offset;
        }
    }
}
