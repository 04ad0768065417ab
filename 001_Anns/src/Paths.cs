namespace Anns
{
    /// <summary>
    /// The hidden string table of this part. The table itself is not shipped, so every offset gives
    /// a placeholder made of the class name and the offset: equal offsets stay equal, different
    /// ones stay different.
    /// </summary>
    internal sealed class Paths
    {
        internal static string QuoteMenuItem(int offset)
        {
            return "Paths." + offset;
        }
    }
}
