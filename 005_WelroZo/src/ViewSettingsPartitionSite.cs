/*
 * Declares one static readonly field of its own type, always null.
 */
namespace WelroZo
{
    internal sealed class ViewSettingsPartitionSite
    {
        protected internal static readonly ViewSettingsPartitionSite captionDisposed = null;
    }
}
