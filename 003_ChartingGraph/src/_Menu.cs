// _Menu.cs
namespace Charting.Graph
{
    /// <summary>
    /// Every sealed class in this file declares a static readonly field of its own type named
    /// captionDisposed. None is assigned, so all are null.
    /// </summary>
    internal sealed class MenuAttribute
    {
        protected internal static readonly MenuAttribute captionDisposed;
    }

    internal sealed class MenuConverter
    {
        internal static readonly MenuConverter captionDisposed;
    }

    /// <summary>
    /// MenuDesigner also has a line field, which is unassigned and therefore null.
    /// </summary>
    internal sealed class MenuDesigner
    {
        protected internal static readonly MenuDesigner captionDisposed;
        internal static readonly MenuDesigner line;
    }

    internal sealed class MenuFactory
    {
        internal static readonly MenuFactory captionDisposed;
    }

    /// <summary>
    /// The MenuItem types below follow the same shape: sealed, with one readonly self-typed static
    /// field that reads as null.
    /// </summary>
    internal sealed class MenuItemContext
    {
        internal static readonly MenuItemContext captionDisposed;
    }

    internal sealed class MenuItemConverter
    {
        protected internal static readonly MenuItemConverter captionDisposed;
    }

    internal sealed class MenuItemDictionary
    {
        protected internal static readonly MenuItemDictionary captionDisposed;
    }

    internal sealed class MenuItemEditor
    {
        protected internal static readonly MenuItemEditor captionDisposed;
    }

    internal sealed class MenuItemFactory
    {
        protected internal static readonly MenuItemFactory captionDisposed;
    }

    internal sealed class MenuItemInvoker
    {
        internal static readonly MenuItemInvoker captionDisposed;
    }

    internal sealed class MenuItemLayout
    {
        protected internal static readonly MenuItemLayout captionDisposed;
    }

    internal sealed class MenuItemManager
    {
        protected internal static readonly MenuItemManager captionDisposed;
    }

    internal sealed class MenuItemOptions
    {
        protected internal static readonly MenuItemOptions captionDisposed;
    }

    internal sealed class MenuItemProvider
    {
        protected internal static readonly MenuItemProvider captionDisposed;
    }

    internal sealed class MenuItemResolver
    {
        protected internal static readonly MenuItemResolver captionDisposed;
    }

    internal sealed class MenuItemScope
    {
        internal static readonly MenuItemScope captionDisposed;
    }

    internal sealed class MenuItemSerializer
    {
        internal static readonly MenuItemSerializer captionDisposed;
    }

    internal sealed class MenuItemSettings
    {
        protected internal static readonly MenuItemSettings captionDisposed;
    }

    internal sealed class MenuItemType
    {
        protected internal static readonly MenuItemType captionDisposed;
    }

    internal sealed class MenuList
    {
        internal static readonly MenuList captionDisposed;
    }

    internal sealed class MenuLoader
    {
        internal static readonly MenuLoader captionDisposed;
    }

    internal sealed class MenuProvider
    {
        internal static readonly MenuProvider captionDisposed;
    }

    internal sealed class MenuSettings
    {
        protected internal static readonly MenuSettings captionDisposed;
    }

    internal sealed class MenuStream
    {
        protected internal static readonly MenuStream captionDisposed;
    }

    internal sealed class MenuType
    {
        protected internal static readonly MenuType captionDisposed;
    }
}
