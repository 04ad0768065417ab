// _Control.cs
namespace Charting.Graph
{
    /// <summary>
    /// Shares its name with nothing in the imports here, but like the rest it declares only a null
    /// static field and a static helper.
    /// </summary>
    internal sealed class ControlConverter
    {
        internal static readonly ControlConverter captionDisposed;
        /// <summary>
        /// Creates a Font in regular style with size in points, for example size 9 gives a 9-point
        /// face. The caller must dispose it, and non-positive sizes are rejected by the
        /// constructor.
        /// </summary>
        internal static System.Drawing.Font QuoteMenuItem(string family, float size) { return new System.Drawing.Font(family, size); }
    }

    /// <summary>
    /// Inside Charting.Graph, an unqualified ControlEventArgs means this class, not
    /// System.Windows.Forms.ControlEventArgs, because types in the enclosing namespace win over
    /// imported ones.
    /// </summary>
    internal sealed class ControlEventArgs
    {
        protected internal static readonly ControlEventArgs captionDisposed;
    }

    internal sealed class ControlHelper
    {
        protected internal static readonly ControlHelper captionDisposed;
        /// <summary>
        /// Sets the number of rows the panel lays out; RowStyles entries are matched to these rows
        /// by index.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutPanel panel, int count) { panel.RowCount = count; }
    }

    internal sealed class ControlLayout
    {
        internal static readonly ControlLayout captionDisposed;
    }

    internal sealed class ControlList
    {
        protected internal static readonly ControlList captionDisposed;
    }

    internal sealed class ControlSerializer
    {
        protected internal static readonly ControlSerializer captionDisposed;
    }

    internal sealed class ControlSite
    {
        protected internal static readonly ControlSite captionDisposed;
        /// <summary>
        /// Sets the spacing the owning tool strip keeps around this item when it lays items out.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Windows.Forms.Padding margin) { item.Margin = margin; }
    }

    internal sealed class ControlTable
    {
        internal static readonly ControlTable captionDisposed;
    }

    internal sealed class ControlTree
    {
        /// <summary>
        /// Stays null, since no code sets it.
        /// </summary>
        internal static readonly ControlTree captionDisposed;
    }
}
