// _Method.cs
namespace Charting.Graph
{
    internal sealed class MethodContext
    {
        /// <summary>
        /// Reads null for the program's lifetime.
        /// </summary>
        internal static readonly MethodContext captionDisposed;
    }

    internal sealed class MethodConverter
    {
        protected internal static readonly MethodConverter captionDisposed;
    }

    internal sealed class MethodEditor
    {
        internal static readonly MethodEditor captionDisposed;
    }

    internal sealed class MethodFactory
    {
        protected internal static readonly MethodFactory captionDisposed;
    }

    /// <summary>
    /// Inside Charting.Graph, an unqualified MethodInfo resolves to this class, not
    /// System.Reflection.MethodInfo, because types in the enclosing namespace are found before
    /// imported ones.
    /// </summary>
    internal sealed class MethodInfo
    {
        /// <summary>
        /// Stays null; nothing writes it.
        /// </summary>
        protected internal static readonly MethodInfo captionDisposed;
    }

    internal sealed class MethodInvoker
    {
        protected internal static readonly MethodInvoker captionDisposed;
    }

    internal sealed class MethodLoader
    {
        protected internal static readonly MethodLoader captionDisposed;
    }

    internal sealed class MethodResolver
    {
        /// <summary>
        /// Holds its default of null.
        /// </summary>
        protected internal static readonly MethodResolver captionDisposed;
    }

    internal sealed class MethodScope
    {
        protected internal static readonly MethodScope captionDisposed;
    }

    internal sealed class MethodService
    {
        protected internal static readonly MethodService captionDisposed;
        /// <summary>
        /// Aligns the text inside the tool strip text box to the left, centre or right.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripTextBox box, System.Windows.Forms.HorizontalAlignment align) { box.TextBoxTextAlign = align; }
    }

    internal sealed class MethodStack
    {
        protected internal static readonly MethodStack captionDisposed;
    }

    internal sealed class MethodStream
    {
        /// <summary>
        /// Reads null, since no initializer or static constructor sets it.
        /// </summary>
        internal static readonly MethodStream captionDisposed;
    }
}
