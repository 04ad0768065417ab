using System;

namespace Data
{
    /// <summary>
    /// Call proxy: DateTime.Now, the fallback server clock.
    /// </summary>
    internal sealed class TextFileInvokerPartitionSite
    {
        internal static DateTime QuoteMenuItem()
        {
            return DateTime.Now;
        }
    }
}
