/*
 * Four sealed classes each keep an unassigned, hence null, static field of their own type; three
 * also wrap one Windows Forms call: creating a menu strip, subscribing a key-up handler, or
 * setting a render mode. They share no state and need no call order.
 */
namespace Charting.Graph {
    #region XmlFileService
    internal sealed class XmlFileService {
        internal static readonly XmlFileService captionDisposed;
        /// <summary>
        /// Each call returns a new, empty strip that the caller owns.
        /// </summary>
        internal static System.Windows.Forms.MenuStrip QuoteMenuItem() { return new System.Windows.Forms.MenuStrip(); }
    }
    #endregion
    #region XmlFileSet
    internal sealed class XmlFileSet {
        protected internal static readonly XmlFileSet captionDisposed;
    }
    #endregion
    #region XmlFileSettings
    internal sealed class XmlFileSettings {
        protected internal static readonly XmlFileSettings captionDisposed = null;
        /// <summary>
        /// Uses +=, so calling twice with one handler makes it run twice per key release.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripControlHost item, System.Windows.Forms.KeyEventHandler handler) { item.KeyUp += handler; }
    }
    #endregion
    #region XmlFileType
    internal sealed class XmlFileType {
        protected internal static readonly XmlFileType captionDisposed;
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStrip strip, System.Windows.Forms.ToolStripRenderMode mode) { strip.RenderMode = mode; }
    }
    #endregion
}
