// _Network.cs
namespace Charting.Graph
{
    internal sealed class NetworkCollection
    {
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        protected internal static readonly NetworkCollection captionDisposed;
    }

    internal sealed class NetworkDictionary
    {
        protected internal static readonly NetworkDictionary captionDisposed;
    }

    internal sealed class NetworkEditor
    {
        /// <summary>
        /// Left at its default of null. Protected internal is no wider than internal in a sealed
        /// class.
        /// </summary>
        protected internal static readonly NetworkEditor captionDisposed;
    }

    internal sealed class NetworkHelper
    {
        protected internal static readonly NetworkHelper captionDisposed;
    }

    internal sealed class NetworkList
    {
        /// <summary>
        /// Holds null throughout.
        /// </summary>
        internal static readonly NetworkList captionDisposed;
    }

    internal sealed class NetworkSerializer
    {
        protected internal static readonly NetworkSerializer captionDisposed;
    }

    internal sealed class NetworkType
    {
        /// <summary>
        /// Reads null; nothing in this class writes it.
        /// </summary>
        internal static readonly NetworkType captionDisposed;
    }
}
