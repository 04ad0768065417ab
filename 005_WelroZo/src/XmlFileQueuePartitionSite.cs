/*
 * Exposes a static readonly field of this type, initialised to null and never changed.
 */
namespace WelroZo
{
    internal sealed class XmlFileQueuePartitionSite
    {
        protected internal static readonly XmlFileQueuePartitionSite captionDisposed = null;
    }
}
