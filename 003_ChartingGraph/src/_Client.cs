// _Client.cs
namespace Charting.Graph
{
    internal sealed class ClientOptions
    {
        /// <summary>
        /// Reads null because nothing assigns it. Protected internal is no wider than internal in a
        /// sealed class.
        /// </summary>
        protected internal static readonly ClientOptions captionDisposed;
    }

    internal sealed class ClientProvider
    {
        protected internal static readonly ClientProvider captionDisposed;
    }

    internal sealed class ClientQueue
    {
        /// <summary>
        /// Like every captionDisposed field in these classes, it is left at its default of null.
        /// </summary>
        internal static readonly ClientQueue captionDisposed;
    }

    internal sealed class ClientResolver
    {
        protected internal static readonly ClientResolver captionDisposed;
    }

    internal sealed class ClientSerializer
    {
        protected internal static readonly ClientSerializer captionDisposed;
    }

    internal sealed class ClientTree
    {
        /// <summary>
        /// Holds null for the life of the program, since this class has neither an initializer nor
        /// a static constructor for it.
        /// </summary>
        protected internal static readonly ClientTree captionDisposed;
    }
}
