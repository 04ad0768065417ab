// _Form.cs
namespace Charting.Graph
{
    internal sealed class FormCollection
    {
        protected internal static readonly FormCollection captionDisposed;
    }

    internal sealed class FormOptions
    {
        /// <summary>
        /// Reads null for the program's lifetime.
        /// </summary>
        internal static readonly FormOptions captionDisposed;
    }

    internal sealed class FormQueue
    {
        protected internal static readonly FormQueue captionDisposed;
    }

    internal sealed class FormResolver
    {
        internal static readonly FormResolver captionDisposed;
        /// <summary>
        /// Builds a column style. With SizeType.Percent, width is a relative share, so columns of
        /// 50 and 25 split the space left after absolute and auto columns two to one. With Absolute
        /// it is pixels, and AutoSize ignores it.
        /// </summary>
        internal static System.Windows.Forms.ColumnStyle QuoteMenuItem(System.Windows.Forms.SizeType type, float width) { return new System.Windows.Forms.ColumnStyle(type, width); }
    }

    internal sealed class FormSerializer
    {
        protected internal static readonly FormSerializer captionDisposed;
        /// <summary>
        /// Turning Sorted on reorders the existing items and keeps later additions in order;
        /// turning it off keeps the current order as it is.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripComboBox box, bool sorted) { box.Sorted = sorted; }
    }

    internal sealed class FormService
    {
        protected internal static readonly FormService captionDisposed;
    }

    internal sealed class FormSite
    {
        protected internal static readonly FormSite captionDisposed;
    }

    internal sealed class FormTable
    {
        /// <summary>
        /// Stays null; nothing writes it.
        /// </summary>
        protected internal static readonly FormTable captionDisposed;
    }
}
