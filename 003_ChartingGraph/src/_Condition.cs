// _Condition.cs
namespace Charting.Graph
{
    internal sealed class ConditionAttribute
    {
        /// <summary>
        /// Not assigned anywhere in this class, so it stays null.
        /// </summary>
        protected internal static readonly ConditionAttribute captionDisposed;
        /// <summary>
        /// When true, the item uses its Text as a tooltip if ToolTipText is empty. The owning strip
        /// also needs ShowItemToolTips on for any tooltip to be shown.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripMenuItem item, bool value) { item.AutoToolTip = value; }
    }

    internal sealed class ConditionConverter
    {
        protected internal static readonly ConditionConverter captionDisposed;
    }

    internal sealed class ConditionFactory
    {
        protected internal static readonly ConditionFactory captionDisposed;
    }

    internal sealed class ConditionHelper
    {
        protected internal static readonly ConditionHelper captionDisposed;
    }

    internal sealed class ConditionLayout
    {
        internal static readonly ConditionLayout captionDisposed;
    }

    internal sealed class ConditionList
    {
        protected internal static readonly ConditionList captionDisposed;
    }

    internal sealed class ConditionSerializer
    {
        /// <summary>
        /// Null for the program's lifetime: there is no initializer and no static constructor.
        /// </summary>
        protected internal static readonly ConditionSerializer captionDisposed;
    }

    internal sealed class ConditionSettings
    {
        protected internal static readonly ConditionSettings captionDisposed;
    }

    internal sealed class ConditionSite
    {
        protected internal static readonly ConditionSite captionDisposed;
        /// <summary>
        /// Adds handler to DropDownOpening, raised just before the drop-down appears, so the
        /// handler runs on every opening and can refill the items first. Each call adds one more
        /// subscription.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripDropDownItem item, System.EventHandler handler) { item.DropDownOpening += handler; }
    }

    internal sealed class ConditionStack
    {
        protected internal static readonly ConditionStack captionDisposed;
    }

    internal sealed class ConditionStream
    {
        /// <summary>
        /// Like the other fields of this kind, it reads null.
        /// </summary>
        protected internal static readonly ConditionStream captionDisposed;
    }
}
