/*
 * Holds a static readonly field of this sealed type that is always null.
 */
using System.Windows.Forms;

namespace WelroZo
{
    internal sealed class XmlFileSitePartitionSite
    {
        internal static readonly XmlFileSitePartitionSite captionDisposed = null;
    }
}
