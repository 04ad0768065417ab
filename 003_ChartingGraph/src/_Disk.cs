// _Disk.cs
namespace Charting.Graph
{
    internal sealed class DiskContext
    {
        protected internal static readonly DiskContext captionDisposed;
    }

    internal sealed class DiskConverter
    {
        protected internal static readonly DiskConverter captionDisposed;
        /// <summary>
        /// Shows or hides the control. Hiding it also hides its children, and docked or table
        /// layouts reflow to fill the space it leaves.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, bool visible) { control.Visible = visible; }
    }

    internal sealed class DiskDesigner
    {
        protected internal static readonly DiskDesigner captionDisposed;
    }

    internal sealed class DiskDictionary
    {
        internal static readonly DiskDictionary captionDisposed;
        /// <summary>
        /// Creates a resource manager for the given type's resources on each call. ApplyResources
        /// on it copies localized property values onto a named control, looked up for the current
        /// UI culture and falling back to the neutral resources.
        /// </summary>
        internal static System.ComponentModel.ComponentResourceManager QuoteMenuItem(System.Type type) { return new System.ComponentModel.ComponentResourceManager(type); }
    }

    internal sealed class DiskEventArgs
    {
        /// <summary>
        /// Reads null, since this class never assigns it.
        /// </summary>
        internal static readonly DiskEventArgs captionDisposed;
    }

    internal sealed class DiskInfo
    {
        protected internal static readonly DiskInfo captionDisposed;
    }

    internal sealed class DiskLayout
    {
        protected internal static readonly DiskLayout captionDisposed;
        /// <summary>
        /// Ends the batch initialization that a BeginInit call on the same component started.
        /// MemoryConverter.QuoteMenuItem issues that BeginInit, so the two are used as a pair
        /// around property setup.
        /// </summary>
        internal static void QuoteMenuItem(System.ComponentModel.ISupportInitialize component) { component.EndInit(); }
    }

    internal sealed class DiskLoader
    {
        protected internal static readonly DiskLoader captionDisposed;
    }

    internal sealed class DiskQueue
    {
        protected internal static readonly DiskQueue captionDisposed;
    }

    internal sealed class DiskResolver
    {
        /// <summary>
        /// Holds null for the life of the program.
        /// </summary>
        internal static readonly DiskResolver captionDisposed;
    }

    internal sealed class DiskSerializer
    {
        protected internal static readonly DiskSerializer captionDisposed;
    }

    internal sealed class DiskSettings
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        internal static readonly DiskSettings captionDisposed;
    }

    internal sealed class DiskSite
    {
        protected internal static readonly DiskSite captionDisposed;
    }

    internal sealed class DiskStream
    {
        internal static readonly DiskStream captionDisposed;
        /// <summary>
        /// Returns Color.Magenta, which is fully opaque with red and blue at 255 and green at 0.
        /// </summary>
        internal static System.Drawing.Color QuoteMenuItem() { return System.Drawing.Color.Magenta; }
    }

    internal sealed class DiskTable
    {
        /// <summary>
        /// Never assigned; reads null.
        /// </summary>
        protected internal static readonly DiskTable captionDisposed;
    }
}
