// _Domain.cs
namespace Charting.Graph
{
    internal sealed class DomainCollection
    {
        /// <summary>
        /// Reads null, since nothing assigns it.
        /// </summary>
        protected internal static readonly DomainCollection captionDisposed;
    }

    internal sealed class DomainConverter
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        internal static readonly DomainConverter captionDisposed;
    }

    internal sealed class DomainEditor
    {
        protected internal static readonly DomainEditor captionDisposed;
    }

    internal sealed class DomainEventArgs
    {
        protected internal static readonly DomainEventArgs captionDisposed;
        /// <summary>
        /// When true, each click flips Checked, so two clicks return the item to its starting
        /// state.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripMenuItem item, bool value) { item.CheckOnClick = value; }
    }

    internal sealed class DomainInvoker
    {
        internal static readonly DomainInvoker captionDisposed;
    }

    internal sealed class DomainList
    {
        internal static readonly DomainList captionDisposed;
        /// <summary>
        /// Creates an empty container on each call. Components added to it are disposed together
        /// when the container itself is disposed.
        /// </summary>
        internal static System.ComponentModel.Container QuoteMenuItem() { return new System.ComponentModel.Container(); }
    }

    internal sealed class DomainProvider
    {
        protected internal static readonly DomainProvider captionDisposed;
    }

    internal sealed class DomainSettings
    {
        protected internal static readonly DomainSettings captionDisposed;
    }

    internal sealed class DomainStack
    {
        /// <summary>
        /// Holds null; it is never written.
        /// </summary>
        internal static readonly DomainStack captionDisposed;
    }

    internal sealed class DomainStream
    {
        protected internal static readonly DomainStream captionDisposed;
    }

    internal sealed class DomainTable
    {
        /// <summary>
        /// Stays null throughout.
        /// </summary>
        protected internal static readonly DomainTable captionDisposed;
    }

    internal sealed class DomainToken
    {
        internal static readonly DomainToken captionDisposed;
    }

    internal sealed class DomainType
    {
        /// <summary>
        /// Unassigned and therefore null; protected internal gives no extra reach in a sealed
        /// class.
        /// </summary>
        protected internal static readonly DomainType captionDisposed;
    }
}
