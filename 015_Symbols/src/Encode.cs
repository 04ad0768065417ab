/*
 * Declares six internal sealed classes, each carrying one static readonly field of its own type
 * named captionDisposed. The field is never assigned within its class and so stays null. The
 * classes have no behaviour and share no state.
 */
namespace Symbols
{
    using System.Windows.Forms;

    internal sealed class CommandTokenFileFactory
    {
        protected internal static readonly CommandTokenFileFactory captionDisposed;
    }

    internal sealed class ConditionOptionsFileFactory
    {
        protected internal static readonly ConditionOptionsFileFactory captionDisposed;
    }

    internal sealed class ConfigResolverFileFactory
    {
        internal static readonly ConfigResolverFileFactory captionDisposed;
    }

    internal sealed class ConfigSetFileFactory
    {
        internal static readonly ConfigSetFileFactory captionDisposed;
    }

    internal sealed class ConnectionAttributeFileFactory
    {
        protected internal static readonly ConnectionAttributeFileFactory captionDisposed;
    }

    internal sealed class ConnectionLayoutFileFactory
    {
        protected internal static readonly ConnectionLayoutFileFactory captionDisposed;
    }
}
