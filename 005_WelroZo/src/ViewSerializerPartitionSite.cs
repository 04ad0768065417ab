/*
 * A sealed type whose static readonly self-reference is initialised to null and never reassigned.
 */
namespace WelroZo
{
    internal sealed class ViewSerializerPartitionSite
    {
        protected internal static readonly ViewSerializerPartitionSite captionDisposed = null;
    }
}
