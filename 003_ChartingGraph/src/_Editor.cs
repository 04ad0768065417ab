// _Editor.cs
namespace Charting.Graph
{
    /// <summary>
    /// Inside Charting.Graph, an unqualified Editor resolves to this class, which holds only the
    /// null static field below.
    /// </summary>
    internal sealed class Editor
    {
        /// <summary>
        /// Reads null since nothing assigns it.
        /// </summary>
        protected internal static readonly Editor captionDisposed;
    }

    internal sealed class EditorInfo
    {
        internal static readonly EditorInfo captionDisposed;
    }

    internal sealed class EditorOptions
    {
        protected internal static readonly EditorOptions captionDisposed;
    }

    internal sealed class EditorProvider
    {
        protected internal static readonly EditorProvider captionDisposed;
    }

    internal sealed class EditorResolver
    {
        /// <summary>
        /// Stays at null for the program's lifetime.
        /// </summary>
        internal static readonly EditorResolver captionDisposed;
    }

    internal sealed class EditorStream
    {
        internal static readonly EditorStream captionDisposed;
    }

    internal sealed class EditorToken
    {
        /// <summary>
        /// Holds null; no static constructor exists to set it.
        /// </summary>
        internal static readonly EditorToken captionDisposed;
    }
}
