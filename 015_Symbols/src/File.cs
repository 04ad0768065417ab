/*
 * Declares twenty-nine internal sealed classes with no methods or instance fields. Each holds only
 * a static readonly field named captionDisposed whose type is the class itself. No class
 * initializes its field, so each reads as null. The classes neither call nor reference one
 * another, so there is no data flow or call order among them.
 */
namespace Symbols
{
    using System.Windows.Forms;

    /// <summary>
    /// The static field lives on the type, not on instances. Creating FileCollectionFileFactory
    /// objects with new therefore leaves FileCollectionFileFactory.captionDisposed null however
    /// many are made.
    /// </summary>
    internal sealed class FileCollectionFileFactory
    {
        internal static readonly FileCollectionFileFactory captionDisposed;
    }

    internal sealed class FileConverterFileFactory
    {
        internal static readonly FileConverterFileFactory captionDisposed;
    }

    internal sealed class FileEditorFileFactory
    {
        protected internal static readonly FileEditorFileFactory captionDisposed;
    }

    internal sealed class FileHelperFileFactory
    {
        protected internal static readonly FileHelperFileFactory captionDisposed;
    }

    internal sealed class ImageAttributeFileFactory
    {
        internal static readonly ImageAttributeFileFactory captionDisposed;
    }

    internal sealed class ImageOptionsFileFactory
    {
        protected internal static readonly ImageOptionsFileFactory captionDisposed;
    }

    internal sealed class LineDesignerFileFactory
    {
        protected internal static readonly LineDesignerFileFactory captionDisposed;
    }

    internal sealed class LineProviderFileFactory
    {
        protected internal static readonly LineProviderFileFactory captionDisposed;
    }

    internal sealed class NetworkSiteFileFactory
    {
        protected internal static readonly NetworkSiteFileFactory captionDisposed;
    }

    internal sealed class NetworkStackFileFactory
    {
        internal static readonly NetworkStackFileFactory captionDisposed;
    }

    internal sealed class NodeInfoFileFactory
    {
        internal static readonly NodeInfoFileFactory captionDisposed;
    }

    internal sealed class PackageDesignerFileFactory
    {
        internal static readonly PackageDesignerFileFactory captionDisposed;
    }

    internal sealed class PackageDictionaryFileFactory
    {
        internal static readonly PackageDictionaryFileFactory captionDisposed;
    }

    /// <summary>
    /// PageFileFactory and ResourceFileFactory are distinct from PageSettingsFileFactory and
    /// ResourceContextFileFactory and share nothing with them.
    /// </summary>
    internal sealed class PageFileFactory
    {
        protected internal static readonly PageFileFactory captionDisposed;
    }

    internal sealed class PathSetFileFactory
    {
        protected internal static readonly PathSetFileFactory captionDisposed;
    }

    /// <summary>
    /// The four Queue classes that follow are independent types; each captionDisposed is a separate
    /// static slot, and all of them are null.
    /// </summary>
    internal sealed class QueueLoaderFileFactory
    {
        protected internal static readonly QueueLoaderFileFactory captionDisposed;
    }

    internal sealed class QueueResolverFileFactory
    {
        protected internal static readonly QueueResolverFileFactory captionDisposed;
    }

    internal sealed class QueueTokenFileFactory
    {
        protected internal static readonly QueueTokenFileFactory captionDisposed;
    }

    internal sealed class QueueTypeFileFactory
    {
        /// <summary>
        /// Here the field is internal rather than protected internal. This makes no difference to
        /// who can read it, as no subclass can exist.
        /// </summary>
        internal static readonly QueueTypeFileFactory captionDisposed;
    }

    internal sealed class ReferenceResolverFileFactory
    {
        protected internal static readonly ReferenceResolverFileFactory captionDisposed;
    }

    internal sealed class ResourceContextFileFactory
    {
        internal static readonly ResourceContextFileFactory captionDisposed;
    }

    internal sealed class ResourceFileFactory
    {
        internal static readonly ResourceFileFactory captionDisposed;
    }

    internal sealed class ResourceQueueFileFactory
    {
        internal static readonly ResourceQueueFileFactory captionDisposed;
    }

    internal sealed class ToolboxLayoutFileFactory
    {
        internal static readonly ToolboxLayoutFileFactory captionDisposed;
    }

    internal sealed class ToolboxSettingsFileFactory
    {
        internal static readonly ToolboxSettingsFileFactory captionDisposed;
    }

    internal sealed class TreeNodeEventArgsFileFactory
    {
        internal static readonly TreeNodeEventArgsFileFactory captionDisposed;
    }

    /// <summary>
    /// Null is the only value a reader of this field can observe through ordinary code, so a null
    /// test on it takes the null branch.
    /// </summary>
    internal sealed class VectorAttributeFileFactory
    {
        protected internal static readonly VectorAttributeFileFactory captionDisposed;
    }

    internal sealed class VectorInfoFileFactory
    {
        protected internal static readonly VectorInfoFileFactory captionDisposed;
    }

    internal sealed class VectorSetFileFactory
    {
        /// <summary>
        /// Last class in the file; nothing ties its field to the other Vector classes above.
        /// </summary>
        protected internal static readonly VectorSetFileFactory captionDisposed;
    }
}
