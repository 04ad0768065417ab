// _Menu.cs
namespace Charting.Graph
{
    internal sealed class MenuAttribute
    {
        /// <summary>
        /// Reads null; nothing in this class assigns it.
        /// </summary>
        protected internal static readonly MenuAttribute captionDisposed;
    }

    internal sealed class MenuConverter
    {
        internal static readonly MenuConverter captionDisposed;
    }

    internal sealed class MenuDesigner
    {
        protected internal static readonly MenuDesigner captionDisposed;
        /// <summary>
        /// Another unassigned static field of this type, so it is null like captionDisposed.
        /// </summary>
        internal static readonly MenuDesigner line;
        /// <summary>
        /// Sets the control's width and height together. A docked or anchored control may be
        /// resized again by its parent's layout.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Drawing.Size size) { control.Size = size; }
        /// <summary>
        /// Has the same effect as QuoteMenuItem above, so either may be called.
        /// </summary>
        internal static void CheckAssembly(System.Windows.Forms.Control control, System.Drawing.Size size) { control.Size = size; }
    }

    internal sealed class MenuFactory
    {
        internal static readonly MenuFactory captionDisposed;
    }

    internal sealed class MenuItemContext
    {
        /// <summary>
        /// Holds its default of null.
        /// </summary>
        internal static readonly MenuItemContext captionDisposed;
    }

    internal sealed class MenuItemConverter
    {
        protected internal static readonly MenuItemConverter captionDisposed;
    }

    internal sealed class MenuItemDictionary
    {
        protected internal static readonly MenuItemDictionary captionDisposed;
        /// <summary>
        /// Sets the control's font. Child controls that have not set their own font inherit it, and
        /// the Font object stays owned by the code that created it.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Drawing.Font font) { control.Font = font; }
    }

    internal sealed class MenuItemEditor
    {
        protected internal static readonly MenuItemEditor captionDisposed;
    }

    internal sealed class MenuItemFactory
    {
        /// <summary>
        /// Stays null for the program's lifetime.
        /// </summary>
        protected internal static readonly MenuItemFactory captionDisposed;
    }

    internal sealed class MenuItemInvoker
    {
        internal static readonly MenuItemInvoker captionDisposed;
    }

    internal sealed class MenuItemLayout
    {
        protected internal static readonly MenuItemLayout captionDisposed;
        /// <summary>
        /// Adds handler to Scroll, raised repeatedly while the thumb is dragged and once more with
        /// ScrollEventType.EndScroll on release. The handler sees the new position in NewValue.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ScrollBar bar, System.Windows.Forms.ScrollEventHandler handler) { bar.Scroll += handler; }
    }

    internal sealed class MenuItemManager
    {
        protected internal static readonly MenuItemManager captionDisposed;
        /// <summary>
        /// Adds the items to the collection in array order. An item belongs to one collection at a
        /// time, so adding an item another strip owns moves it out of that strip.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItemCollection items, System.Windows.Forms.ToolStripItem[] range) { items.AddRange(range); }
    }

    internal sealed class MenuItemOptions
    {
        protected internal static readonly MenuItemOptions captionDisposed;
        /// <summary>
        /// Sets how the item's image and text are placed relative to each other, for example
        /// ImageBeforeText puts the image to the left of the text.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Windows.Forms.TextImageRelation relation) { item.TextImageRelation = relation; }
    }

    internal sealed class MenuItemProvider
    {
        protected internal static readonly MenuItemProvider captionDisposed;
        /// <summary>
        /// Sets the spacing around each row of tool strips that the panel lays out.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripPanel panel, System.Windows.Forms.Padding margin) { panel.RowMargin = margin; }
    }

    internal sealed class MenuItemResolver
    {
        protected internal static readonly MenuItemResolver captionDisposed;
        /// <summary>
        /// Returns the combo box's own item collection; EmulatorSerializer.QuoteMenuItem appends to
        /// a collection of this type.
        /// </summary>
        internal static System.Windows.Forms.ComboBox.ObjectCollection QuoteMenuItem(System.Windows.Forms.ToolStripComboBox box) { return box.Items; }
    }

    internal sealed class MenuItemScope
    {
        internal static readonly MenuItemScope captionDisposed;
    }

    internal sealed class MenuItemSerializer
    {
        /// <summary>
        /// Reads null, since nothing assigns it.
        /// </summary>
        internal static readonly MenuItemSerializer captionDisposed;
    }

    internal sealed class MenuItemSettings
    {
        protected internal static readonly MenuItemSettings captionDisposed;
    }

    internal sealed class MenuItemType
    {
        protected internal static readonly MenuItemType captionDisposed;
        /// <summary>
        /// Sets the tooltip shown for the item. It takes precedence over the Text fallback that
        /// AutoToolTip provides, and the strip still needs ShowItemToolTips on.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, string text) { item.ToolTipText = text; }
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
        /// <summary>
        /// Left at null; the class declares no static constructor.
        /// </summary>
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
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        protected internal static readonly MenuType captionDisposed;
    }
}
