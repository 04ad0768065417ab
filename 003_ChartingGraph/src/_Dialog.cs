// _Dialog.cs
namespace Charting.Graph
{
    internal sealed class Dialog
    {
        /// <summary>
        /// Reads null; nothing in this class writes it.
        /// </summary>
        protected internal static readonly Dialog captionDisposed;
    }

    internal sealed class DialogAttribute
    {
        protected internal static readonly DialogAttribute captionDisposed;
    }

    internal sealed class DialogContext
    {
        /// <summary>
        /// Left at its default of null.
        /// </summary>
        internal static readonly DialogContext captionDisposed;
    }

    internal sealed class DialogInvoker
    {
        internal static readonly DialogInvoker captionDisposed;
    }

    internal sealed class DialogLoader
    {
        /// <summary>
        /// No initializer or static constructor sets it, so it is null.
        /// </summary>
        protected internal static readonly DialogLoader captionDisposed;
    }

    internal sealed class DialogProvider
    {
        internal static readonly DialogProvider captionDisposed;
    }

    internal sealed class DialogResolver
    {
        /// <summary>
        /// Holds null throughout.
        /// </summary>
        internal static readonly DialogResolver captionDisposed;
    }

    internal sealed class DialogSet
    {
        /// <summary>
        /// Stays null. Protected internal acts as internal in a sealed class.
        /// </summary>
        protected internal static readonly DialogSet captionDisposed;
    }

    internal sealed class DialogType
    {
        /// <summary>
        /// Unassigned, so it reads null.
        /// </summary>
        protected internal static readonly DialogType captionDisposed;
    }
}
