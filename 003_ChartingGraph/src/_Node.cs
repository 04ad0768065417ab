// _Node.cs
namespace Charting.Graph
{
    /// <summary>
    /// Inside Charting.Graph, an unqualified Node names this class, which carries only the static
    /// field below.
    /// </summary>
    internal sealed class Node
    {
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        protected internal static readonly Node captionDisposed;
    }

    internal sealed class NodeAttribute
    {
        protected internal static readonly NodeAttribute captionDisposed;
    }

    internal sealed class NodeCollection
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        internal static readonly NodeCollection captionDisposed;
    }

    internal sealed class NodeDesigner
    {
        protected internal static readonly NodeDesigner captionDisposed;
    }

    internal sealed class NodeEventArgs
    {
        /// <summary>
        /// Reads null for the program's lifetime.
        /// </summary>
        internal static readonly NodeEventArgs captionDisposed;
    }

    internal sealed class NodeHelper
    {
        protected internal static readonly NodeHelper captionDisposed;
    }

    internal sealed class NodeProvider
    {
        /// <summary>
        /// Stays null. Protected internal acts as internal in this sealed class.
        /// </summary>
        protected internal static readonly NodeProvider captionDisposed;
    }
}
