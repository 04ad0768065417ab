// _Config.cs
namespace Charting.Graph
{
    internal sealed class ConfigDictionary
    {
        /// <summary>
        /// Never assigned, so it reads null. Protected internal gives no reach beyond internal in a
        /// sealed class.
        /// </summary>
        protected internal static readonly ConfigDictionary captionDisposed;
    }

    internal sealed class ConfigInvoker
    {
        protected internal static readonly ConfigInvoker captionDisposed;
    }

    internal sealed class ConfigLayout
    {
        /// <summary>
        /// Its default value, null, is the only value it ever holds.
        /// </summary>
        internal static readonly ConfigLayout captionDisposed;
    }

    internal sealed class ConfigManager
    {
        /// <summary>
        /// Stays null, since neither an initializer nor a static constructor sets it.
        /// </summary>
        internal static readonly ConfigManager captionDisposed;
        /// <summary>
        /// A second static field of the same type, equally unassigned and therefore null.
        /// </summary>
        protected internal static readonly ConfigManager line;
    }

    internal sealed class ConfigOptions
    {
        protected internal static readonly ConfigOptions captionDisposed;
    }

    internal sealed class ConfigSite
    {
        protected internal static readonly ConfigSite captionDisposed;
    }

    internal sealed class ConfigStream
    {
        protected internal static readonly ConfigStream captionDisposed;
    }

    internal sealed class ConfigTable
    {
        protected internal static readonly ConfigTable captionDisposed;
    }

    internal sealed class ConfigToken
    {
        /// <summary>
        /// Reads null; nothing in this class writes it.
        /// </summary>
        protected internal static readonly ConfigToken captionDisposed;
    }
}
