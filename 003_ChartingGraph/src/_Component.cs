// _Component.cs
namespace Charting.Graph
{
    /// <summary>
    /// Inside Charting.Graph, an unqualified ComponentCollection names this class rather than
    /// System.ComponentModel.ComponentCollection, because types in the enclosing namespace are
    /// found before those imported by using directives.
    /// </summary>
    internal sealed class ComponentCollection
    {
        /// <summary>
        /// Reads null, since nothing in this class assigns it.
        /// </summary>
        internal static readonly ComponentCollection captionDisposed;
        /// <summary>
        /// Builds a new Font from family, em size, style, unit and GDI character set on each call.
        /// The caller owns the returned Font and should dispose it, and the Font constructor
        /// rejects a size of zero or less.
        /// </summary>
        internal static System.Drawing.Font QuoteMenuItem(string family, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit, byte charSet) { return new System.Drawing.Font(family, size, style, unit, charSet); }
    }

    internal sealed class ComponentContext
    {
        internal static readonly ComponentContext captionDisposed;
    }

    internal sealed class ComponentConverter
    {
        protected internal static readonly ComponentConverter captionDisposed;
    }

    internal sealed class ComponentEventArgs
    {
        protected internal static readonly ComponentEventArgs captionDisposed;
    }

    internal sealed class ComponentFactory
    {
        protected internal static readonly ComponentFactory captionDisposed;
        /// <summary>
        /// Returns the panel's own control collection, not a copy. Its Add overload that takes a
        /// column and a row places a control into a chosen cell of the panel's grid.
        /// </summary>
        internal static System.Windows.Forms.TableLayoutControlCollection QuoteMenuItem(System.Windows.Forms.TableLayoutPanel panel) { return panel.Controls; }
    }

    internal sealed class ComponentInvoker
    {
        protected internal static readonly ComponentInvoker captionDisposed;
        /// <summary>
        /// Chooses whether the item renders its text, its image, both, or neither, without touching
        /// the stored Text or Image values.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Windows.Forms.ToolStripItemDisplayStyle style) { item.DisplayStyle = style; }
    }

    internal sealed class ComponentLoader
    {
        protected internal static readonly ComponentLoader captionDisposed;
        /// <summary>
        /// Sets the number of columns the panel lays out. Controls added beyond the cells that
        /// exist then flow into further rows or columns according to the panel's GrowStyle.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutPanel panel, int count) { panel.ColumnCount = count; }
    }

    internal sealed class ComponentManager
    {
        protected internal static readonly ComponentManager captionDisposed;
        /// <summary>
        /// Subscribes handler to SelectedIndexChanged, which is raised whenever the selected index
        /// changes, including changes made from code. Repeated calls stack subscriptions.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ListBox box, System.EventHandler handler) { box.SelectedIndexChanged += handler; }
    }

    internal sealed class ComponentOptions
    {
        protected internal static readonly ComponentOptions captionDisposed;
    }

    internal sealed class ComponentSerializer
    {
        protected internal static readonly ComponentSerializer captionDisposed;
        /// <summary>
        /// Assigns the item's size. An item with AutoSize on recomputes its size from its content,
        /// so the assigned value may not persist.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Drawing.Size size) { item.Size = size; }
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
