// _File.cs
namespace Charting.Graph
{
    /// <summary>
    /// Inside Charting.Graph, an unqualified File means this class, not System.IO.File, because
    /// types in the enclosing namespace are found before imported ones.
    /// </summary>
    internal sealed class File
    {
        internal static readonly File captionDisposed;
    }

    internal sealed class FileInfo
    {
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        protected internal static readonly FileInfo captionDisposed;
    }

    internal sealed class FileSettings
    {
        protected internal static readonly FileSettings captionDisposed;
    }

    internal sealed class FileSite
    {
        internal static readonly FileSite captionDisposed;
        /// <summary>
        /// Returns a new, empty tool strip combo box on each call; items go into its Items
        /// collection afterwards.
        /// </summary>
        internal static System.Windows.Forms.ToolStripComboBox QuoteMenuItem() { return new System.Windows.Forms.ToolStripComboBox(); }
    }

    internal sealed class FileTable
    {
        internal static readonly FileTable captionDisposed;
    }

    internal sealed class FileToken
    {
        protected internal static readonly FileToken captionDisposed;
        /// <summary>
        /// Stores any object on the item for the caller's own use. The item does not interpret or
        /// dispose the value.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, object tag) { item.Tag = tag; }
    }

    internal sealed class FileTree
    {
        protected internal static readonly FileTree captionDisposed;
    }
}
