/*
 * Declares twenty-six internal sealed classes with no methods or instance state. Each exposes just
 * a static readonly field named captionDisposed of its own type. Nothing in any class assigns that
 * field, so all of them read as null. The classes never refer to each other, so there is no shared
 * state or required call order.
 */
namespace Symbols
{
    using System.Windows.Forms;

    /// <summary>
    /// CommandFileFactory has no relation to CommandHelperFileFactory or CommandTokenFileFactory
    /// beyond the name; each is its own type with its own null field.
    /// </summary>
    internal sealed class CommandFileFactory
    {
        protected internal static readonly CommandFileFactory captionDisposed;
    }

    internal sealed class ComponentProviderFileFactory
    {
        internal static readonly ComponentProviderFileFactory captionDisposed;
    }

    internal sealed class ComponentResolverFileFactory
    {
        protected internal static readonly ComponentResolverFileFactory captionDisposed;
    }

    internal sealed class ConfigProviderFileFactory
    {
        protected internal static readonly ConfigProviderFileFactory captionDisposed;
    }

    internal sealed class DatabaseAttributeFileFactory
    {
        internal static readonly DatabaseAttributeFileFactory captionDisposed;
    }

    /// <summary>
    /// Four Dialog classes follow. Their captionDisposed fields are separate statics, and reading
    /// any of them gives null.
    /// </summary>
    internal sealed class DialogInfoFileFactory
    {
        protected internal static readonly DialogInfoFileFactory captionDisposed;
    }

    internal sealed class DialogListFileFactory
    {
        protected internal static readonly DialogListFileFactory captionDisposed;
    }

    internal sealed class DialogServiceFileFactory
    {
        protected internal static readonly DialogServiceFileFactory captionDisposed;
    }

    internal sealed class DialogStreamFileFactory
    {
        internal static readonly DialogStreamFileFactory captionDisposed;
    }

    internal sealed class DirectoryProviderFileFactory
    {
        protected internal static readonly DirectoryProviderFileFactory captionDisposed;
    }

    internal sealed class DiskAttributeFileFactory
    {
        internal static readonly DiskAttributeFileFactory captionDisposed;
    }

    internal sealed class DiskManagerFileFactory
    {
        internal static readonly DiskManagerFileFactory captionDisposed;
    }

    /// <summary>
    /// A DiskTokenFileFactory object made with new is a distinct reference from captionDisposed,
    /// which stays null, and this class does not store the new object anywhere.
    /// </summary>
    internal sealed class DiskTokenFileFactory
    {
        internal static readonly DiskTokenFileFactory captionDisposed;
    }

    internal sealed class FunctionManagerFileFactory
    {
        internal static readonly FunctionManagerFileFactory captionDisposed;
    }

    internal sealed class FunctionInvokerFileFactory
    {
        protected internal static readonly FunctionInvokerFileFactory captionDisposed;
    }

    internal sealed class FunctionSerializerFileFactory
    {
        internal static readonly FunctionSerializerFileFactory captionDisposed;
    }

    /// <summary>
    /// Field access is internal, so only types in this assembly can read
    /// IconConverterFileFactory.captionDisposed, and they get null.
    /// </summary>
    internal sealed class IconConverterFileFactory
    {
        internal static readonly IconConverterFileFactory captionDisposed;
    }

    internal sealed class IconHelperFileFactory
    {
        internal static readonly IconHelperFileFactory captionDisposed;
    }

    internal sealed class IconStreamFileFactory
    {
        internal static readonly IconStreamFileFactory captionDisposed;
    }

    internal sealed class MemoryCollectionFileFactory
    {
        protected internal static readonly MemoryCollectionFileFactory captionDisposed;
    }

    internal sealed class MemoryTreeFileFactory
    {
        protected internal static readonly MemoryTreeFileFactory captionDisposed;
    }

    /// <summary>
    /// No Equals or GetHashCode override is declared, so equality checks on these objects fall back
    /// to reference equality from object.
    /// </summary>
    internal sealed class ProcessConverterFileFactory
    {
        internal static readonly ProcessConverterFileFactory captionDisposed;
    }

    internal sealed class ProcessEventArgsFileFactory
    {
        internal static readonly ProcessEventArgsFileFactory captionDisposed;
    }

    internal sealed class ProcessStreamFileFactory
    {
        internal static readonly ProcessStreamFileFactory captionDisposed;
    }

    internal sealed class WindowCollectionFileFactory
    {
        internal static readonly WindowCollectionFileFactory captionDisposed;
    }

    /// <summary>
    /// Final class in the file. Like the others, its protected internal field is reachable only
    /// from inside the assembly and holds null.
    /// </summary>
    internal sealed class WindowInfoFileFactory
    {
        protected internal static readonly WindowInfoFileFactory captionDisposed;
    }
}
