// _Device.cs
namespace Charting.Graph
{
    internal sealed class DeviceDesigner
    {
        /// <summary>
        /// Reads null because nothing assigns it.
        /// </summary>
        protected internal static readonly DeviceDesigner captionDisposed;
    }

    internal sealed class DeviceEditor
    {
        protected internal static readonly DeviceEditor captionDisposed;
    }

    internal sealed class DeviceFactory
    {
        /// <summary>
        /// Stays null; protected internal reaches no further than internal here.
        /// </summary>
        protected internal static readonly DeviceFactory captionDisposed;
    }

    internal sealed class DeviceProvider
    {
        protected internal static readonly DeviceProvider captionDisposed;
        /// <summary>
        /// Controls whether Tab key navigation stops on the picture box. With false, the box can
        /// still be focused by code or a click but is skipped when tabbing.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.PictureBox box, bool tabStop) { box.TabStop = tabStop; }
    }

    internal sealed class DeviceSerializer
    {
        internal static readonly DeviceSerializer captionDisposed;
    }

    internal sealed class DeviceService
    {
        protected internal static readonly DeviceService captionDisposed;
        /// <summary>
        /// Sets the text the item displays, which also serves as its tooltip when AutoToolTip is on
        /// and ToolTipText is empty.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, string text) { item.Text = text; }
    }

    internal sealed class DeviceSet
    {
        protected internal static readonly DeviceSet captionDisposed;
    }

    internal sealed class DeviceTable
    {
        protected internal static readonly DeviceTable captionDisposed;
    }

    internal sealed class DeviceType
    {
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        internal static readonly DeviceType captionDisposed;
    }
}
