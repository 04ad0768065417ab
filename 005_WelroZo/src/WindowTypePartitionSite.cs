/*
 * Holds a static readonly field of its own type that stays null.
 */
namespace WelroZo
{
    internal sealed class WindowTypePartitionSite
    {
        protected internal static readonly WindowTypePartitionSite captionDisposed = null;
    }
}
