namespace Prog
{
    /// <summary>
    /// Waits a number of milliseconds (Thread.Sleep); the time-and-sales polling loop pauses with it
    /// between passes.
    /// </summary>
    internal sealed class PageHelperPartitionSite
    {
        internal static void QuoteMenuItem(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
    }
}
