// _Connection.cs
namespace Charting.Graph
{
    /// <summary>
    /// Inside Charting.Graph, an unqualified Connection resolves to this sealed class, which has
    /// only the null static field below.
    /// </summary>
    internal sealed class Connection
    {
        /// <summary>
        /// Never assigned; it reads null.
        /// </summary>
        protected internal static readonly Connection captionDisposed;
    }

    internal sealed class ConnectionCollection
    {
        internal static readonly ConnectionCollection captionDisposed;
    }

    internal sealed class ConnectionDesigner
    {
        protected internal static readonly ConnectionDesigner captionDisposed;
    }

    internal sealed class ConnectionDictionary
    {
        /// <summary>
        /// Left at null, its default, because no code in the class sets it.
        /// </summary>
        internal static readonly ConnectionDictionary captionDisposed;
    }

    internal sealed class ConnectionLoader
    {
        internal static readonly ConnectionLoader captionDisposed;
    }

    internal sealed class ConnectionSettings
    {
        protected internal static readonly ConnectionSettings captionDisposed;
    }

    internal sealed class ConnectionToken
    {
        /// <summary>
        /// Null throughout, like every captionDisposed field in this namespace.
        /// </summary>
        protected internal static readonly ConnectionToken captionDisposed;
    }
}
