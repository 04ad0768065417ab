/*
 * Exposes one static readonly self-typed field that always holds null.
 */
using System.Windows.Forms;

namespace WelroZo
{
    internal sealed class WindowOptionsPartitionSite
    {
        internal static readonly WindowOptionsPartitionSite captionDisposed = null;
    }
}
