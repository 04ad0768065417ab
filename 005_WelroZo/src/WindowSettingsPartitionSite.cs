/*
 * A sealed type whose only field is a static readonly null reference to itself.
 */
namespace WelroZo
{
    internal sealed class WindowSettingsPartitionSite
    {
        internal static readonly WindowSettingsPartitionSite captionDisposed = null;
    }
}
