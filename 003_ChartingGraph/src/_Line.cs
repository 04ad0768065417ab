// _Line.cs
namespace Charting.Graph
{
    internal sealed class LineAttribute
    {
        protected internal static readonly LineAttribute captionDisposed;
    }

    internal sealed class LineContext
    {
        protected internal static readonly LineContext captionDisposed;
    }

    internal sealed class LineEventArgs
    {
        /// <summary>
        /// Holds null; no code assigns it.
        /// </summary>
        internal static readonly LineEventArgs captionDisposed;
    }

    internal sealed class LineHelper
    {
        protected internal static readonly LineHelper captionDisposed;
    }

    internal sealed class LineLayout
    {
        /// <summary>
        /// Stays null for the program's lifetime.
        /// </summary>
        protected internal static readonly LineLayout captionDisposed;
    }

    internal sealed class LineOptions
    {
        protected internal static readonly LineOptions captionDisposed;
    }

    internal sealed class LineQueue
    {
        protected internal static readonly LineQueue captionDisposed;
    }

    internal sealed class LineSet
    {
        protected internal static readonly LineSet captionDisposed;
        /// <summary>
        /// Sets the border drawn around the text box inside the tool strip, for example
        /// BorderStyle.None for a flat look.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripTextBox box, System.Windows.Forms.BorderStyle style) { box.BorderStyle = style; }
    }

    internal sealed class LineSettings
    {
        protected internal static readonly LineSettings captionDisposed;
    }

    internal sealed class LineSite
    {
        protected internal static readonly LineSite captionDisposed;
        /// <summary>
        /// Sets the timer's tick period in milliseconds, so 250 gives about four Tick events per
        /// second while it is enabled. Values below 1 are rejected with
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Timer timer, int interval) { timer.Interval = interval; }
    }

    internal sealed class LineStack
    {
        protected internal static readonly LineStack captionDisposed;
    }

    internal sealed class LineTree
    {
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        protected internal static readonly LineTree captionDisposed;
    }
}
