// _Command.cs
namespace Charting.Graph
{
    internal sealed class CommandAttribute
    {
        protected internal static readonly CommandAttribute captionDisposed;
    }

    internal sealed class CommandCollection
    {
        internal static readonly CommandCollection captionDisposed;
        /// <summary>
        /// Sets the baseline that automatic scaling divides the current dimensions by. With
        /// AutoScaleMode.Font, a baseline of 6 by 13 and a current font measuring 7 by 15 scale
        /// child controls by about 1.17 in width and 1.15 in height.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF dimensions) { control.AutoScaleDimensions = dimensions; }
    }

    internal sealed class CommandContext
    {
        internal static readonly CommandContext captionDisposed;
    }

    internal sealed class CommandInfo
    {
        protected internal static readonly CommandInfo captionDisposed;
    }

    internal sealed class CommandOptions
    {
        internal static readonly CommandOptions captionDisposed;
    }

    internal sealed class CommandSettings
    {
        protected internal static readonly CommandSettings captionDisposed;
    }

    internal sealed class CommandStream
    {
        protected internal static readonly CommandStream captionDisposed;
    }

    internal sealed class CommandType
    {
        internal static readonly CommandType captionDisposed;
        /// <summary>
        /// A second static field of this type, also never assigned, so like captionDisposed it
        /// reads null.
        /// </summary>
        protected internal static readonly CommandType line;
        /// <summary>
        /// Increments the control's layout-suspend count, which defers layout until matching
        /// ResumeLayout calls bring the count back to zero. Suspensions nest, so an unbalanced call
        /// leaves layout suspended.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control) { control.SuspendLayout(); }
        /// <summary>
        /// Has the same effect as QuoteMenuItem above, so each call to either one needs its own
        /// ResumeLayout.
        /// </summary>
        internal static void CheckAssembly(System.Windows.Forms.Control control) { control.SuspendLayout(); }
    }
}
