// _Directory.cs
namespace Charting.Graph
{
    internal sealed class DirectoryEventArgs
    {
        protected internal static readonly DirectoryEventArgs captionDisposed;
    }

    /// <summary>
    /// Inside Charting.Graph, an unqualified DirectoryInfo names this class even in code that
    /// imports System.IO, because types in the enclosing namespace are found first.
    /// </summary>
    internal sealed class DirectoryInfo
    {
        protected internal static readonly DirectoryInfo captionDisposed;
        /// <summary>
        /// Adds handler to the item's Click event, and each call adds one more subscription. A
        /// disabled item does not raise Click.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.EventHandler handler) { item.Click += handler; }
    }

    internal sealed class DirectoryQueue
    {
        protected internal static readonly DirectoryQueue captionDisposed;
        /// <summary>
        /// Turns tooltip display on or off for every item on the strip. Item-level AutoToolTip and
        /// ToolTipText only take effect while this is true.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.MenuStrip strip, bool show) { strip.ShowItemToolTips = show; }
    }

    internal sealed class DirectoryService
    {
        protected internal static readonly DirectoryService captionDisposed;
    }

    internal sealed class DirectorySet
    {
        /// <summary>
        /// Reads null, as nothing assigns it.
        /// </summary>
        internal static readonly DirectorySet captionDisposed;
    }

    internal sealed class DirectorySettings
    {
        protected internal static readonly DirectorySettings captionDisposed;
    }

    internal sealed class DirectorySite
    {
        /// <summary>
        /// Never set, so it stays null.
        /// </summary>
        protected internal static readonly DirectorySite captionDisposed;
    }
}
