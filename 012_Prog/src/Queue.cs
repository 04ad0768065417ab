/*
 * Holds twelve sealed classes, each of which exposes an instance of itself through a static
 * readonly field named captionDisposed, created by the type's static initialization before that
 * field is first read. Two classes add a one-line static helper over a library call: one sets
 * whether a Windows Forms control is enabled, the other turns text into a float. No class holds
 * other state, and none calls another class in the file, so they can be used in any order.
 */
namespace Prog {
    internal sealed class QueueLoaderPartitionSite {
        internal static readonly QueueLoaderPartitionSite captionDisposed = new QueueLoaderPartitionSite();
    }
    internal sealed class QueueManagerFileFactory {
        protected internal static readonly QueueManagerFileFactory captionDisposed = new QueueManagerFileFactory();
    }

    internal sealed class QueueOptionsFileFactory {
        protected internal static readonly QueueOptionsFileFactory captionDisposed = new QueueOptionsFileFactory();
    }

    /// <summary>
    /// The helper below forwards straight to Control.Enabled; turning a container off also makes
    /// its child controls unusable, and a null control throws NullReferenceException.
    /// </summary>
    internal sealed class QueueProviderPartitionSite {
        protected internal static readonly QueueProviderPartitionSite captionDisposed = new QueueProviderPartitionSite();
        /// <summary>Enables or disables a control (Control.Enabled).</summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, bool enabled) { c.Enabled = enabled; }
    }

    internal sealed class QueueResolverPartitionSite {
        internal static readonly QueueResolverPartitionSite captionDisposed = new QueueResolverPartitionSite();
    }
    internal sealed class QueueScopePartitionSite {
        internal static readonly QueueScopePartitionSite captionDisposed = new QueueScopePartitionSite();
    }

    /// <summary>
    /// The helper below parses with the current culture, so which decimal separator it accepts
    /// depends on machine settings; null throws ArgumentNullException and text such as "abc" throws
    /// FormatException.
    /// </summary>
    internal sealed class QueueSerializerFileFactory {
        internal static readonly QueueSerializerFileFactory captionDisposed = new QueueSerializerFileFactory();
        /// <summary>Reads a decimal number (float.Parse).</summary>
        internal static float QuoteMenuItem(string s) { return float.Parse(s); }
    }
    internal sealed class QueueServiceFileFactory {
        protected internal static readonly QueueServiceFileFactory captionDisposed = new QueueServiceFileFactory();
    }

    internal sealed class QueueSetPartitionSite {
        protected internal static readonly QueueSetPartitionSite captionDisposed = new QueueSetPartitionSite();
    }

    internal sealed class QueueStreamFileFactory {
        internal static readonly QueueStreamFileFactory captionDisposed = new QueueStreamFileFactory();
    }
    internal sealed class QueueTableFileFactory {
        internal static readonly QueueTableFileFactory captionDisposed = new QueueTableFileFactory();
    }

    internal sealed class QueueTreePartitionSite {
        protected internal static readonly QueueTreePartitionSite captionDisposed = new QueueTreePartitionSite();
    }
}
