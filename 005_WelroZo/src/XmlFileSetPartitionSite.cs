/*
 * Declares one static readonly self-typed field whose value is always null.
 */
namespace WelroZo
{
    internal sealed class XmlFileSetPartitionSite
    {
        protected internal static readonly XmlFileSetPartitionSite captionDisposed = null;
    }
}
