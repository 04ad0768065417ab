// _Emulator.cs
namespace Charting.Graph
{
    internal sealed class EmulatorConverter
    {
        /// <summary>
        /// Reads null, since nothing in the class assigns it.
        /// </summary>
        internal static readonly EmulatorConverter captionDisposed;
    }

    internal sealed class EmulatorEditor
    {
        protected internal static readonly EmulatorEditor captionDisposed;
    }

    internal sealed class EmulatorFactory
    {
        protected internal static readonly EmulatorFactory captionDisposed;
        /// <summary>
        /// Sets the item's checked state directly, without a click. If CheckOnClick is on, a later
        /// click flips it again.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripMenuItem item, bool value) { item.Checked = value; }
    }

    internal sealed class EmulatorList
    {
        protected internal static readonly EmulatorList captionDisposed;
    }

    internal sealed class EmulatorOptions
    {
        protected internal static readonly EmulatorOptions captionDisposed;
    }

    internal sealed class EmulatorSerializer
    {
        protected internal static readonly EmulatorSerializer captionDisposed;
        /// <summary>
        /// Appends every element of range to the combo box items in one call. With Sorted on, items
        /// land in sorted positions rather than in array order.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ComboBox.ObjectCollection items, object[] range) { items.AddRange(range); }
    }

    internal sealed class EmulatorSettings
    {
        protected internal static readonly EmulatorSettings captionDisposed;
    }

    internal sealed class EmulatorStream
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        internal static readonly EmulatorStream captionDisposed;
    }
}
