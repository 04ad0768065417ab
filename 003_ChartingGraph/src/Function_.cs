// Function_.cs
using System.Xml.Serialization;

namespace Charting.Graph
{
    internal sealed class FunctionAttribute
    {
        /// <summary>
        /// No initializer or static constructor sets this field, so it reads null. Protected
        /// internal reaches no further than internal here, because a sealed class can have no
        /// subclasses.
        /// </summary>
        protected internal static readonly FunctionAttribute captionDisposed;
    }

    internal sealed class FunctionDictionary
    {
        protected internal static readonly FunctionDictionary captionDisposed;
    }

    internal sealed class FunctionEditor
    {
        protected internal static readonly FunctionEditor captionDisposed;
    }

    internal sealed class FunctionHelper
    {
        protected internal static readonly FunctionHelper captionDisposed;
    }

    internal sealed class FunctionProvider
    {
        internal static readonly FunctionProvider captionDisposed;
        /// <summary>
        /// Yields Color.Transparent, whose alpha is 0, so filling or drawing with it over other
        /// pixels leaves those pixels as they were.
        /// </summary>
        internal static System.Drawing.Color QuoteMenuItem() { return System.Drawing.Color.Transparent; }
    }

    internal sealed class FunctionResolver
    {
        internal static readonly FunctionResolver captionDisposed;
    }

    internal sealed class FunctionService
    {
        internal static readonly FunctionService captionDisposed;
    }

    internal sealed class FunctionStream
    {
        protected internal static readonly FunctionStream captionDisposed;
        /// <summary>
        /// Attaches handler to AfterSelect, which is raised once a node has become selected. Every
        /// call adds one more subscription, so two calls with one handler run it twice per
        /// selection.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.TreeView tree, System.Windows.Forms.TreeViewEventHandler handler) { tree.AfterSelect += handler; }
    }
}
