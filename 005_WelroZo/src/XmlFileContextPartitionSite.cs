/*
 * Declares a static readonly self-reference that stays null, as no static constructor assigns it.
 */
using System.Windows.Forms;

namespace WelroZo
{
    internal sealed class XmlFileContextPartitionSite
    {
        /// <summary>
        /// Checks of this field always see null.
        /// </summary>
        internal static readonly XmlFileContextPartitionSite captionDisposed = null;
    }
}
