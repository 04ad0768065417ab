/*
 * Exposes a static readonly self-typed field that no code here sets, so it stays null.
 */
namespace WelroZo
{
    internal sealed class VectorEventArgsPartitionSite
    {
        internal static readonly VectorEventArgsPartitionSite captionDisposed = null;
    }
}
