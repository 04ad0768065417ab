// _Drive.cs
namespace Charting.Graph
{
    internal sealed class Drive
    {
        /// <summary>
        /// Reads null because the class never sets it.
        /// </summary>
        protected internal static readonly Drive captionDisposed;
    }

    internal sealed class DriveEditor
    {
        internal static readonly DriveEditor captionDisposed;
        /// <summary>
        /// Returns a new, empty tool strip on each call; items are added to it afterwards, and the
        /// caller or the strip's parent control owns it.
        /// </summary>
        internal static System.Windows.Forms.ToolStrip QuoteMenuItem() { return new System.Windows.Forms.ToolStrip(); }
    }

    internal sealed class DriveEventArgs
    {
        protected internal static readonly DriveEventArgs captionDisposed;
        /// <summary>
        /// Enables or disables the item. A disabled item is drawn greyed and raises no Click.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, bool enabled) { item.Enabled = enabled; }
    }

    internal sealed class DriveFactory
    {
        internal static readonly DriveFactory captionDisposed;
    }

    internal sealed class DriveProvider
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        internal static readonly DriveProvider captionDisposed;
    }

    internal sealed class DriveQueue
    {
        protected internal static readonly DriveQueue captionDisposed;
    }

    internal sealed class DriveScope
    {
        protected internal static readonly DriveScope captionDisposed;
    }

    internal sealed class DriveSet
    {
        protected internal static readonly DriveSet captionDisposed;
    }

    internal sealed class DriveSite
    {
        protected internal static readonly DriveSite captionDisposed;
        /// <summary>
        /// Docks the control to an edge of its parent or fills it. Docking is applied in reverse
        /// z-order, so the control with the highest index in the parent's Controls collection
        /// claims its edge first.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Windows.Forms.DockStyle dock) { control.Dock = dock; }
    }

    internal sealed class DriveStack
    {
        internal static readonly DriveStack captionDisposed;
    }

    internal sealed class DriveTable
    {
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        protected internal static readonly DriveTable captionDisposed;
    }
}
