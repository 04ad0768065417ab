// _Component.cs
namespace Charting.Graph
{
    /// <summary>
    /// Each type here is sealed and holds one static readonly self-typed field. None is
    /// initialized, so every field reads as null.
    /// </summary>
    internal sealed class ComponentCollection
    {
        internal static readonly ComponentCollection captionDisposed;
    }

    internal sealed class ComponentContext
    {
        internal static readonly ComponentContext captionDisposed;
    }

    internal sealed class ComponentConverter
    {
        /// <summary>
        /// On a sealed class, protected internal has the same reach as internal, since no subclass
        /// can exist.
        /// </summary>
        protected internal static readonly ComponentConverter captionDisposed;
    }

    internal sealed class ComponentEventArgs
    {
        protected internal static readonly ComponentEventArgs captionDisposed;
    }

    internal sealed class ComponentFactory
    {
        protected internal static readonly ComponentFactory captionDisposed;
    }

    internal sealed class ComponentInvoker
    {
        protected internal static readonly ComponentInvoker captionDisposed;
    }

    internal sealed class ComponentLoader
    {
        protected internal static readonly ComponentLoader captionDisposed;
    }

    internal sealed class ComponentManager
    {
        protected internal static readonly ComponentManager captionDisposed;
    }

    internal sealed class ComponentOptions
    {
        protected internal static readonly ComponentOptions captionDisposed;
    }

    internal sealed class ComponentSerializer
    {
        protected internal static readonly ComponentSerializer captionDisposed;
    }

    internal sealed class ComponentService
    {
        protected internal static readonly ComponentService captionDisposed;
    }

    internal sealed class ComponentSite
    {
        protected internal static readonly ComponentSite captionDisposed;
    }

    internal sealed class ComponentToken
    {
        internal static readonly ComponentToken captionDisposed;
    }

    internal sealed class ComponentType
    {
        internal static readonly ComponentType captionDisposed;
    }
}
