/*
 * A sealed type holds a static readonly reference to itself, fixed at null.
 */
namespace WelroZo
{
    internal sealed class ViewCollectionPartitionSite
    {
        protected internal static readonly ViewCollectionPartitionSite captionDisposed = null;
    }
}
