/*
 * Declares a set of internal sealed classes. Each class holds only one static readonly field,
 * named captionDisposed, whose type is the class itself. None of the classes declares an
 * initializer, a static constructor or any other member, so every field here reads as null. No
 * call order between the classes matters. The classes share no state, since each field belongs
 * only to its own type.
 */
namespace Symbols
{
    using System.Windows.Forms;

    /// <summary>
    /// Sealed and internal, so no type can derive from it. Only code in the same assembly can name
    /// it, or create it through the parameterless constructor the language supplies when none is
    /// declared.
    /// </summary>
    internal sealed class CommandHelperFileFactory
    {
        /// <summary>
        /// Marked protected internal, but the class is sealed, so no derived type can exist. In
        /// practice only code inside the assembly can reach it, the same as the plain internal
        /// fields further down.
        /// </summary>
        protected internal static readonly CommandHelperFileFactory captionDisposed;
    }

    internal sealed class ConditionEventArgsFileFactory
    {
        protected internal static readonly ConditionEventArgsFileFactory captionDisposed;
    }

    internal sealed class ConnectionListFileFactory
    {
        protected internal static readonly ConnectionListFileFactory captionDisposed;
    }

    internal sealed class ConnectionResolverFileFactory
    {
        /// <summary>
        /// Readonly with no initializer and no static constructor in this class, so it keeps its
        /// default of null. For example, ConnectionResolverFileFactory.captionDisposed.ToString()
        /// throws NullReferenceException.
        /// </summary>
        internal static readonly ConnectionResolverFileFactory captionDisposed;
    }

    internal sealed class ConnectionServiceFileFactory
    {
        internal static readonly ConnectionServiceFileFactory captionDisposed;
    }

    internal sealed class DeploymentEventArgsFileFactory
    {
        internal static readonly DeploymentEventArgsFileFactory captionDisposed;
    }

    internal sealed class DirectoryLoaderFileFactory
    {
        protected internal static readonly DirectoryLoaderFileFactory captionDisposed;
    }

    internal sealed class DirectoryTableFileFactory
    {
        internal static readonly DirectoryTableFileFactory captionDisposed;
    }

    internal sealed class EditorDesignerFileFactory
    {
        protected internal static readonly EditorDesignerFileFactory captionDisposed;
    }

    internal sealed class EditorFactoryFileFactory
    {
        /// <summary>
        /// Nothing within the class ever stores an instance here, so callers must check for null
        /// before dereferencing it.
        /// </summary>
        internal static readonly EditorFactoryFileFactory captionDisposed;
    }

    internal sealed class EditorManagerFileFactory
    {
        internal static readonly EditorManagerFileFactory captionDisposed;
    }

    internal sealed class EditorSerializerFileFactory
    {
        protected internal static readonly EditorSerializerFileFactory captionDisposed;
    }

    internal sealed class ImageProviderFileFactory
    {
        protected internal static readonly ImageProviderFileFactory captionDisposed;
    }

    internal sealed class LineCollectionFileFactory
    {
        protected internal static readonly LineCollectionFileFactory captionDisposed;
    }

    internal sealed class LineListFileFactory
    {
        protected internal static readonly LineListFileFactory captionDisposed;
    }

    internal sealed class MenuItemDesignerFileFactory
    {
        internal static readonly MenuItemDesignerFileFactory captionDisposed;
    }

    internal sealed class MenuItemCollectionFileFactory
    {
        protected internal static readonly MenuItemCollectionFileFactory captionDisposed;
    }

    internal sealed class MenuServiceFileFactory
    {
        protected internal static readonly MenuServiceFileFactory captionDisposed;
    }

    internal sealed class MenuSetFileFactory
    {
        protected internal static readonly MenuSetFileFactory captionDisposed;
    }

    internal sealed class MethodManagerFileFactory
    {
        protected internal static readonly MethodManagerFileFactory captionDisposed;
    }

    /// <summary>
    /// A readonly static field can be written in ordinary code only by its own class's initializers
    /// or static constructor. This class has neither, so no other class in the assembly can give
    /// this field a value that way.
    /// </summary>
    internal sealed class ProjectStackFileFactory
    {
        protected internal static readonly ProjectStackFileFactory captionDisposed;
    }

    internal sealed class PluginCollectionFileFactory
    {
        protected internal static readonly PluginCollectionFileFactory captionDisposed;
    }

    internal sealed class PluginSettingsFileFactory
    {
        protected internal static readonly PluginSettingsFileFactory captionDisposed;
    }

    internal sealed class RegistryEditorFileFactory
    {
        protected internal static readonly RegistryEditorFileFactory captionDisposed;
    }

    internal sealed class ToolbarFileFactory
    {
        internal static readonly ToolbarFileFactory captionDisposed;
    }

    internal sealed class ToolboxInfoFileFactory
    {
        internal static readonly ToolboxInfoFileFactory captionDisposed;
    }

    internal sealed class ToolboxInvokerFileFactory
    {
        internal static readonly ToolboxInvokerFileFactory captionDisposed;
    }

    internal sealed class ToolboxOptionsFileFactory
    {
        internal static readonly ToolboxOptionsFileFactory captionDisposed;
    }

    internal sealed class ToolboxSetFileFactory
    {
        internal static readonly ToolboxSetFileFactory captionDisposed;
    }

    /// <summary>
    /// Holds no instance state, so any two instances created with new differ only in reference
    /// identity. No operator is declared, so == between them compares references.
    /// </summary>
    internal sealed class TreeNodeInvokerFileFactory
    {
        internal static readonly TreeNodeInvokerFileFactory captionDisposed;
    }

    internal sealed class TreeNodeManagerFileFactory
    {
        protected internal static readonly TreeNodeManagerFileFactory captionDisposed;
    }

    internal sealed class VectorTypeFileFactory
    {
        protected internal static readonly VectorTypeFileFactory captionDisposed;
    }

    internal sealed class ViewFactoryFileFactory
    {
        protected internal static readonly ViewFactoryFileFactory captionDisposed;
    }

    internal sealed class ViewInfoFileFactory
    {
        protected internal static readonly ViewInfoFileFactory captionDisposed;
    }

    internal sealed class ViewProviderFileFactory
    {
        /// <summary>
        /// Last class in this group; like the rest, its field is internal and stays null.
        /// </summary>
        internal static readonly ViewProviderFileFactory captionDisposed;
    }
}
