/*
 * A sealed type holds one static readonly null field of its own type.
 */
namespace WelroZo
{
    internal sealed class XmlFileHelperPartitionSite
    {
        internal static readonly XmlFileHelperPartitionSite captionDisposed = null;
    }
}
