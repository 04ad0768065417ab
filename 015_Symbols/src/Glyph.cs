/*
 * Declares eight internal sealed classes, five named with Drive and three with Pciture. Each has
 * as its only member a static readonly field captionDisposed of its own type, which is never set
 * and so holds null. The classes carry no behaviour and reference nothing.
 */
namespace Symbols
{
    using System.Windows.Forms;

    internal sealed class DriveCollectionFileFactory
    {
        protected internal static readonly DriveCollectionFileFactory captionDisposed;
    }

    internal sealed class DriveDictionaryFileFactory
    {
        internal static readonly DriveDictionaryFileFactory captionDisposed;
    }

    internal sealed class DriveHelperFileFactory
    {
        protected internal static readonly DriveHelperFileFactory captionDisposed;
    }

    internal sealed class DriveSerializerFileFactory
    {
        internal static readonly DriveSerializerFileFactory captionDisposed;
    }

    internal sealed class DriveTokenFileFactory
    {
        internal static readonly DriveTokenFileFactory captionDisposed;
    }

    /// <summary>
    /// Named with Pciture as written, so the type must be referenced by that exact spelling.
    /// </summary>
    internal sealed class PcitureAttributeFileFactory
    {
        internal static readonly PcitureAttributeFileFactory captionDisposed;
    }

    internal sealed class PcitureConverterFileFactory
    {
        protected internal static readonly PcitureConverterFileFactory captionDisposed;
    }

    internal sealed class PcitureProviderFileFactory
    {
        protected internal static readonly PcitureProviderFileFactory captionDisposed;
    }
}
