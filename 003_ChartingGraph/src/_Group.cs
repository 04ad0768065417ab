// _Group.cs
namespace Charting.Graph
{
    internal sealed class GroupAttribute
    {
        /// <summary>
        /// Reads null, as no initializer or static constructor sets it.
        /// </summary>
        protected internal static readonly GroupAttribute captionDisposed;
    }

    internal sealed class GroupConverter
    {
        internal static readonly GroupConverter captionDisposed;
    }

    internal sealed class GroupDictionary
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        protected internal static readonly GroupDictionary captionDisposed;
    }

    internal sealed class GroupManager
    {
        protected internal static readonly GroupManager captionDisposed;
    }

    internal sealed class GroupTree
    {
        /// <summary>
        /// Never assigned; protected internal reaches only as far as internal in this sealed class.
        /// </summary>
        protected internal static readonly GroupTree captionDisposed;
    }
}
