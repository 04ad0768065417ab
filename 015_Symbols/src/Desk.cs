/*
 * Declares eighteen internal sealed classes whose only member is a static readonly self-typed
 * field named captionDisposed. There are no initializers or static constructors, so each field
 * holds null. Nothing here reads or writes another class's field.
 */
namespace Symbols
{
    using System.Windows.Forms;

    internal sealed class ContextFactoryFileFactory
    {
        internal static readonly ContextFactoryFileFactory captionDisposed;
    }

    internal sealed class ControlResolverFileFactory
    {
        protected internal static readonly ControlResolverFileFactory captionDisposed;
    }

    /// <summary>
    /// DockingPaneFileFactory and DockingPaneProviderFileFactory are separate types, each with its
    /// own null field. They share no state despite the similar names.
    /// </summary>
    internal sealed class DockingPaneFileFactory
    {
        internal static readonly DockingPaneFileFactory captionDisposed;
    }

    internal sealed class DockingPaneProviderFileFactory
    {
        internal static readonly DockingPaneProviderFileFactory captionDisposed;
    }

    /// <summary>
    /// Its protected internal access reaches no further than internal would here, since a sealed
    /// class can have no subclass in another assembly.
    /// </summary>
    internal sealed class FormFileFactory
    {
        protected internal static readonly FormFileFactory captionDisposed;
    }

    internal sealed class FormInfoFileFactory
    {
        protected internal static readonly FormInfoFileFactory captionDisposed;
    }

    internal sealed class FormLoaderFileFactory
    {
        internal static readonly FormLoaderFileFactory captionDisposed;
    }

    internal sealed class FormManagerFileFactory
    {
        protected internal static readonly FormManagerFileFactory captionDisposed;
    }

    internal sealed class ImageScopeFileFactory
    {
        protected internal static readonly ImageScopeFileFactory captionDisposed;
    }

    internal sealed class ImageTreeFileFactory
    {
        protected internal static readonly ImageTreeFileFactory captionDisposed;
    }

    internal sealed class MenuInfoFileFactory
    {
        internal static readonly MenuInfoFileFactory captionDisposed;
    }

    internal sealed class MenuItemSiteFileFactory
    {
        protected internal static readonly MenuItemSiteFileFactory captionDisposed;
    }

    internal sealed class MenuSiteFileFactory
    {
        internal static readonly MenuSiteFileFactory captionDisposed;
    }

    internal sealed class MenuStackFileFactory
    {
        internal static readonly MenuStackFileFactory captionDisposed;
    }

    internal sealed class PageStreamFileFactory
    {
        internal static readonly PageStreamFileFactory captionDisposed;
    }

    internal sealed class PageTreeFileFactory
    {
        internal static readonly PageTreeFileFactory captionDisposed;
    }

    internal sealed class ReferenceSiteFileFactory
    {
        internal static readonly ReferenceSiteFileFactory captionDisposed;
    }

    /// <summary>
    /// Reading ResourceEditorFileFactory.captionDisposed yields null. Passing it where a non-null
    /// instance is expected moves the failure to the first dereference.
    /// </summary>
    internal sealed class ResourceEditorFileFactory
    {
        internal static readonly ResourceEditorFileFactory captionDisposed;
    }
}
