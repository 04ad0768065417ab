// _Memory.cs
namespace Charting.Graph
{
    internal sealed class MemoryConverter
    {
        protected internal static readonly MemoryConverter captionDisposed;
        /// <summary>
        /// Starts batch initialization so the component can defer work until EndInit.
        /// DiskLayout.QuoteMenuItem issues that EndInit, and every BeginInit needs one.
        /// </summary>
        internal static void QuoteMenuItem(System.ComponentModel.ISupportInitialize component) { component.BeginInit(); }
    }

    internal sealed class MemoryDesigner
    {
        protected internal static readonly MemoryDesigner captionDisposed;
        /// <summary>
        /// Chooses how the panel is painted, for example with the system renderer or the
        /// professional renderer.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripPanel panel, System.Windows.Forms.ToolStripRenderMode mode) { panel.RenderMode = mode; }
    }

    internal sealed class MemoryDictionary
    {
        protected internal static readonly MemoryDictionary captionDisposed;
    }

    internal sealed class MemoryFactory
    {
        /// <summary>
        /// Reads null, since nothing sets it.
        /// </summary>
        internal static readonly MemoryFactory captionDisposed;
    }

    internal sealed class MemoryHelper
    {
        protected internal static readonly MemoryHelper captionDisposed;
    }

    internal sealed class MemoryInvoker
    {
        protected internal static readonly MemoryInvoker captionDisposed;
    }

    internal sealed class MemoryLayout
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        protected internal static readonly MemoryLayout captionDisposed;
    }

    /// <summary>
    /// Inside Charting.Graph, an unqualified MemoryStream means this class, not
    /// System.IO.MemoryStream, so code here that needs the stream type must write the full name.
    /// </summary>
    internal sealed class MemoryStream
    {
        internal static readonly MemoryStream captionDisposed;
        /// <summary>
        /// A second unassigned static field, so it too reads null.
        /// </summary>
        protected internal static readonly MemoryStream line;
        /// <summary>
        /// Sets the control's Name, the key that Controls.Find and the collection's string indexer
        /// match against.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, string name) { control.Name = name; }
        /// <summary>
        /// Has the same effect as QuoteMenuItem above.
        /// </summary>
        internal static void CheckAssembly(System.Windows.Forms.Control control, string name) { control.Name = name; }
    }
}
