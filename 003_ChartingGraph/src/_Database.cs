// _Database.cs
namespace Charting.Graph
{
    internal sealed class Database
    {
        /// <summary>
        /// Reads null; no initializer or static constructor assigns it.
        /// </summary>
        protected internal static readonly Database captionDisposed;
    }

    internal sealed class DatabaseCollection
    {
        /// <summary>
        /// Keeps its default null value, as nothing writes to it.
        /// </summary>
        internal static readonly DatabaseCollection captionDisposed;
    }

    internal sealed class DatabaseEditor
    {
        protected internal static readonly DatabaseEditor captionDisposed;
    }

    internal sealed class DatabaseEventArgs
    {
        /// <summary>
        /// Null throughout. Being internal, it is visible anywhere in this assembly.
        /// </summary>
        internal static readonly DatabaseEventArgs captionDisposed;
    }

    internal sealed class DatabaseFactory
    {
        internal static readonly DatabaseFactory captionDisposed;
    }

    internal sealed class DatabaseManager
    {
        /// <summary>
        /// Never set, so any access through it finds null.
        /// </summary>
        internal static readonly DatabaseManager captionDisposed;
    }

    internal sealed class DatabaseResolver
    {
        protected internal static readonly DatabaseResolver captionDisposed;
    }

    internal sealed class DatabaseScope
    {
        /// <summary>
        /// Reads null, like the other captionDisposed fields.
        /// </summary>
        internal static readonly DatabaseScope captionDisposed;
    }

    internal sealed class DatabaseSerializer
    {
        protected internal static readonly DatabaseSerializer captionDisposed;
    }

    internal sealed class DatabaseStream
    {
        /// <summary>
        /// Null for the lifetime of the program. Protected internal is no wider than internal in
        /// this sealed class.
        /// </summary>
        protected internal static readonly DatabaseStream captionDisposed;
    }

    internal sealed class DatabaseToken
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        protected internal static readonly DatabaseToken captionDisposed;
    }
}
