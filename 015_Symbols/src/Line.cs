/*
 * Declares six internal sealed TextFile classes, each with only a static readonly self-typed field
 * captionDisposed. The field is never assigned and so holds null. The classes share no state and
 * have no methods.
 */
namespace Symbols
{
    using System.Windows.Forms;


    internal sealed class TextFileEditorFileFactory
    {
        protected internal static readonly TextFileEditorFileFactory captionDisposed;
    }

    /// <summary>
    /// The one TextFile class here whose field is internal rather than protected internal.
    /// </summary>
    internal sealed class TextFileFactoryFileFactory
    {
        internal static readonly TextFileFactoryFileFactory captionDisposed;
    }

    internal sealed class TextFileInfoFileFactory
    {
        protected internal static readonly TextFileInfoFileFactory captionDisposed;
    }

    internal sealed class TextFileOptionsFileFactory
    {
        protected internal static readonly TextFileOptionsFileFactory captionDisposed;
    }

    internal sealed class TextFileSetFileFactory
    {
        protected internal static readonly TextFileSetFileFactory captionDisposed;
    }

    internal sealed class TextFileTableFileFactory
    {
        protected internal static readonly TextFileTableFileFactory captionDisposed;
    }
}
