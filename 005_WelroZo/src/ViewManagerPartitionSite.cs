/*
 * Exposes one static readonly field of this type, always null.
 */
namespace WelroZo
{
    internal sealed class ViewManagerPartitionSite
    {
        internal static readonly ViewManagerPartitionSite captionDisposed = null;
    }
}
