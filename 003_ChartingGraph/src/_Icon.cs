// _Icon.cs
namespace Charting.Graph
{
    internal sealed class IconAttribute
    {
        /// <summary>
        /// Reads null since nothing assigns it.
        /// </summary>
        protected internal static readonly IconAttribute captionDisposed;
    }

    internal sealed class IconContext
    {
        internal static readonly IconContext captionDisposed;
    }

    internal sealed class IconEditor
    {
        protected internal static readonly IconEditor captionDisposed;
    }

    internal sealed class IconEventArgs
    {
        /// <summary>
        /// Holds its default of null.
        /// </summary>
        internal static readonly IconEventArgs captionDisposed;
    }

    internal sealed class IconInfo
    {
        protected internal static readonly IconInfo captionDisposed;
    }

    internal sealed class IconLayout
    {
        protected internal static readonly IconLayout captionDisposed;
        /// <summary>
        /// When true, each click on the button flips its Checked state, so the button stays pressed
        /// until clicked again.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripButton item, bool value) { item.CheckOnClick = value; }
    }

    internal sealed class IconProvider
    {
        protected internal static readonly IconProvider captionDisposed;
    }

    internal sealed class IconSerializer
    {
        internal static readonly IconSerializer captionDisposed;
        /// <summary>
        /// Returns a new, empty tree view on each call. Nodes are added to its Nodes collection,
        /// and selection events such as AfterSelect are hooked separately.
        /// </summary>
        internal static System.Windows.Forms.TreeView QuoteMenuItem() { return new System.Windows.Forms.TreeView(); }
    }

    internal sealed class IconService
    {
        protected internal static readonly IconService captionDisposed;
    }

    internal sealed class IconStack
    {
        /// <summary>
        /// Stays null; the class has no static constructor.
        /// </summary>
        protected internal static readonly IconStack captionDisposed;
    }

    internal sealed class IconTable
    {
        protected internal static readonly IconTable captionDisposed;
    }

    internal sealed class IconToken
    {
        protected internal static readonly IconToken captionDisposed;
    }

    internal sealed class IconTree
    {
        /// <summary>
        /// Reads null throughout.
        /// </summary>
        internal static readonly IconTree captionDisposed;
    }
}
