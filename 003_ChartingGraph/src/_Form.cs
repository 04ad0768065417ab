// _Form.cs
namespace Charting.Graph
{
    /// <summary>
    /// Each sealed class in this file holds one static readonly self-typed field, never assigned,
    /// so it is null.
    /// </summary>
    internal sealed class FormCollection
    {
        protected internal static readonly FormCollection captionDisposed;
    }

    internal sealed class FormOptions
    {
        internal static readonly FormOptions captionDisposed;
    }

    internal sealed class FormQueue
    {
        protected internal static readonly FormQueue captionDisposed;
    }

    internal sealed class FormResolver
    {
        internal static readonly FormResolver captionDisposed;
    }

    internal sealed class FormSerializer
    {
        protected internal static readonly FormSerializer captionDisposed;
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
        protected internal static readonly FormTable captionDisposed;
    }
}
