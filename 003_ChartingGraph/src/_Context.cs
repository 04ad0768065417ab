// _Context.cs
namespace Charting.Graph
{
    internal sealed class ContextAttribute
    {
        /// <summary>
        /// Reads null, since the class declares no initializer or static constructor.
        /// </summary>
        internal static readonly ContextAttribute captionDisposed;
    }

    internal sealed class ContextDesigner
    {
        internal static readonly ContextDesigner captionDisposed;
    }

    internal sealed class ContextEditor
    {
        protected internal static readonly ContextEditor captionDisposed;
    }

    internal sealed class ContextEventArgs
    {
        protected internal static readonly ContextEventArgs captionDisposed;
        /// <summary>
        /// Sets the outer spacing that layout containers such as TableLayoutPanel and
        /// FlowLayoutPanel keep between this control and its neighbours. A Padding of 3 on every
        /// side adds 3 pixels outside each edge.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Windows.Forms.Padding margin) { control.Margin = margin; }
    }

    internal sealed class ContextHelper
    {
        internal static readonly ContextHelper captionDisposed;
    }

    internal sealed class ContextInvoker
    {
        internal static readonly ContextInvoker captionDisposed;
    }

    internal sealed class ContextList
    {
        /// <summary>
        /// Holds null; nothing assigns it.
        /// </summary>
        internal static readonly ContextList captionDisposed;
        /// <summary>
        /// A second unassigned static field of this type, so it is null as well.
        /// </summary>
        protected internal static readonly ContextList line;
    }

    internal sealed class ContextManager
    {
        protected internal static readonly ContextManager captionDisposed;
        /// <summary>
        /// Returns the panel's own RowStyles collection. Styles match rows by index, so the first
        /// style sizes row 0, and rows beyond the last style are auto-sized.
        /// </summary>
        internal static System.Windows.Forms.TableLayoutRowStyleCollection QuoteMenuItem(System.Windows.Forms.TableLayoutPanel panel) { return panel.RowStyles; }
    }

    internal sealed class ContextScope
    {
        protected internal static readonly ContextScope captionDisposed;
    }

    internal sealed class ContextSite
    {
        protected internal static readonly ContextSite captionDisposed;
    }

    internal sealed class ContextToken
    {
        protected internal static readonly ContextToken captionDisposed;
    }

    internal sealed class ContextTree
    {
        protected internal static readonly ContextTree captionDisposed;
    }

    internal sealed class ContextType
    {
        /// <summary>
        /// Reads null for the program's lifetime.
        /// </summary>
        internal static readonly ContextType captionDisposed;
    }
}
