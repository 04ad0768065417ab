/*
 * Holds a static readonly field of this sealed type, fixed at null.
 */
namespace WelroZo
{
    internal sealed class WindowLoaderPartitionSite
    {
        internal static readonly WindowLoaderPartitionSite captionDisposed = null;
    }
}
