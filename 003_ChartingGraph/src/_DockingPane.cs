// _DockingPane.cs
namespace Charting.Graph
{
    internal sealed class DockingPaneCollection
    {
        /// <summary>
        /// Reads null, since there is no initializer or static constructor.
        /// </summary>
        internal static readonly DockingPaneCollection captionDisposed;
    }

    internal sealed class DockingPaneEditor
    {
        protected internal static readonly DockingPaneEditor captionDisposed;
    }

    internal sealed class DockingPaneEventArgs
    {
        protected internal static readonly DockingPaneEventArgs captionDisposed;
    }

    internal sealed class DockingPaneInfo
    {
        protected internal static readonly DockingPaneInfo captionDisposed;
        /// <summary>
        /// Adds handler to the drop-down's Opening event. A handler that sets Cancel on its
        /// CancelEventArgs keeps the drop-down closed, and each call adds one more subscription.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripDropDown dropDown, System.ComponentModel.CancelEventHandler handler) { dropDown.Opening += handler; }
    }

    internal sealed class DockingPaneList
    {
        protected internal static readonly DockingPaneList captionDisposed;
    }

    internal sealed class DockingPaneQueue
    {
        /// <summary>
        /// Stays null; protected internal is no wider than internal in a sealed class.
        /// </summary>
        protected internal static readonly DockingPaneQueue captionDisposed;
    }

    internal sealed class DockingPaneSettings
    {
        /// <summary>
        /// Holds null throughout.
        /// </summary>
        internal static readonly DockingPaneSettings captionDisposed;
    }

    internal sealed class DockingPaneSite
    {
        protected internal static readonly DockingPaneSite captionDisposed;
    }

    internal sealed class DockingPaneStream
    {
        protected internal static readonly DockingPaneStream captionDisposed;
        /// <summary>
        /// Sets whether the panel arranges its tool strips in horizontal rows or vertical columns.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripPanel panel, System.Windows.Forms.Orientation orientation) { panel.Orientation = orientation; }
    }

    internal sealed class DockingPaneTree
    {
        /// <summary>
        /// Never set, so it reads null.
        /// </summary>
        protected internal static readonly DockingPaneTree captionDisposed;
    }

    internal sealed class DockingPaneType
    {
        internal static readonly DockingPaneType captionDisposed;
        /// <summary>
        /// Returns a new, empty menu item on every call. The caller gives it text and handlers and
        /// adds it to a strip or drop-down, and it is disposed with that owner.
        /// </summary>
        internal static System.Windows.Forms.ToolStripMenuItem QuoteMenuItem() { return new System.Windows.Forms.ToolStripMenuItem(); }
    }
}
