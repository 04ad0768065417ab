namespace Charting.Graph {
    #region XmlFileService
    internal sealed class XmlFileService {
        /// <summary>
        /// Readonly and never assigned in this class, so this field stays null; only a static
        /// initializer or static constructor here could set it.
        /// </summary>
        internal static readonly XmlFileService captionDisposed;
    }
    #endregion
    #region XmlFileSet
    internal sealed class XmlFileSet {
        protected internal static readonly XmlFileSet captionDisposed;
    }
    #endregion
    #region XmlFileSettings
    internal sealed class XmlFileSettings {
        /// <summary>
        /// The explicit null matches the default the sibling fields get implicitly.
        /// </summary>
        protected internal static readonly XmlFileSettings captionDisposed = null;
    }
    #endregion
    #region XmlFileType
    internal sealed class XmlFileType {
        protected internal static readonly XmlFileType captionDisposed;
    }
    #endregion
}
