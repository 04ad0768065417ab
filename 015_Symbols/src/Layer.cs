/*
 * Declares twelve internal sealed classes, each carrying only a static readonly self-typed field
 * named captionDisposed. Nothing in its class assigns the field, so it holds null. The classes
 * share no state and call nothing.
 */
namespace Symbols
{
    using System.Windows.Forms;


    /// <summary>
    /// Only code in this assembly can name PageSettingsFileFactory, because the class is internal.
    /// </summary>
    internal sealed class PageSettingsFileFactory
    {
        internal static readonly PageSettingsFileFactory captionDisposed;
    }

    /// <summary>
    /// The eight Stream classes are separate types with separate static fields, and none of them
    /// refers to another.
    /// </summary>
    internal sealed class StreamDictionaryFileFactory
    {
        internal static readonly StreamDictionaryFileFactory captionDisposed;
    }

    internal sealed class StreamFactoryFileFactory
    {
        protected internal static readonly StreamFactoryFileFactory captionDisposed;
    }

    internal sealed class StreamInfoFileFactory
    {
        internal static readonly StreamInfoFileFactory captionDisposed;
    }

    internal sealed class StreamResolverFileFactory
    {
        protected internal static readonly StreamResolverFileFactory captionDisposed;
    }

    internal sealed class StreamSerializerFileFactory
    {
        internal static readonly StreamSerializerFileFactory captionDisposed;
    }

    internal sealed class StreamStackFileFactory
    {
        protected internal static readonly StreamStackFileFactory captionDisposed;
    }

    internal sealed class StreamTableFileFactory
    {
        internal static readonly StreamTableFileFactory captionDisposed;
    }

    /// <summary>
    /// Stub and StubSet are likewise unrelated. StubSetFileFactory.captionDisposed cannot hold a
    /// StubFileFactory, since each field is typed as its own class.
    /// </summary>
    internal sealed class StubFileFactory
    {
        protected internal static readonly StubFileFactory captionDisposed;
    }

    internal sealed class StubSetFileFactory
    {
        protected internal static readonly StubSetFileFactory captionDisposed;
    }

    internal sealed class TemplateAttributeFileFactory
    {
        protected internal static readonly TemplateAttributeFileFactory captionDisposed;
    }

    internal sealed class TemplateProviderFileFactory
    {
        internal static readonly TemplateProviderFileFactory captionDisposed;
    }
}
