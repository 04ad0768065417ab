/*
 * Holds one static readonly field of its own type, which stays null.
 */
using System.Windows.Forms;

namespace WelroZo
{
    internal sealed class TreeNodeTokenPartitionSite
    {
        protected internal static readonly TreeNodeTokenPartitionSite captionDisposed = null;
    }
}
