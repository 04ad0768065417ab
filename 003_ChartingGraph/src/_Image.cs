// _Image.cs
namespace Charting.Graph
{
    /// <summary>
    /// Inside Charting.Graph, an unqualified Image resolves to this class rather than
    /// System.Drawing.Image, so code here that means the drawing type must qualify it.
    /// </summary>
    internal sealed class Image
    {
        /// <summary>
        /// Never assigned, so it reads null.
        /// </summary>
        protected internal static readonly Image captionDisposed;
    }

    internal sealed class ImageEditor
    {
        protected internal static readonly ImageEditor captionDisposed;
    }

    internal sealed class ImageEventArgs
    {
        protected internal static readonly ImageEventArgs captionDisposed;
    }

    internal sealed class ImageHelper
    {
        protected internal static readonly ImageHelper captionDisposed;
    }

    internal sealed class ImageManager
    {
        protected internal static readonly ImageManager captionDisposed;
    }

    internal sealed class ImageResolver
    {
        protected internal static readonly ImageResolver captionDisposed;
    }

    internal sealed class ImageSerializer
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        internal static readonly ImageSerializer captionDisposed;
    }

    internal sealed class ImageSite
    {
        protected internal static readonly ImageSite captionDisposed;
    }

    internal sealed class ImageStack
    {
        protected internal static readonly ImageStack captionDisposed;
        /// <summary>
        /// A second static field of this type, equally unassigned and null.
        /// </summary>
        internal static readonly ImageStack line;
        /// <summary>
        /// Sets the inner spacing between the control's edges and its content or children. Docked
        /// children, for example, sit inside this padding.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Windows.Forms.Padding padding) { control.Padding = padding; }
        /// <summary>
        /// Has the same effect as QuoteMenuItem above, so the two can be used interchangeably.
        /// </summary>
        internal static void CheckAssembly(System.Windows.Forms.Control control, System.Windows.Forms.Padding padding) { control.Padding = padding; }
    }

    internal sealed class ImageStream
    {
        /// <summary>
        /// Reads null, since nothing writes it.
        /// </summary>
        internal static readonly ImageStream captionDisposed;
    }
}
