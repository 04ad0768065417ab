/*
 * Declares twenty-one internal sealed classes, each with a single static readonly field named
 * captionDisposed typed as the class itself. No class gives its field a value, so every field is
 * null. The classes have no methods, so nothing here runs beyond the implicit constructors.
 */
namespace Symbols
{
    using System.Windows.Forms;

    /// <summary>
    /// First access to the field returns null, with no initialization code in the class to run.
    /// </summary>
    internal sealed class ConditionLoaderFileFactory
    {
        internal static readonly ConditionLoaderFileFactory captionDisposed;
    }

    internal sealed class ConditionQueueFileFactory
    {
        protected internal static readonly ConditionQueueFileFactory captionDisposed;
    }

    internal sealed class ContextStackFileFactory
    {
        protected internal static readonly ContextStackFileFactory captionDisposed;
    }

    internal sealed class ControlDictionaryFileFactory
    {
        internal static readonly ControlDictionaryFileFactory captionDisposed;
    }

    internal sealed class ControlServiceFileFactory
    {
        protected internal static readonly ControlServiceFileFactory captionDisposed;
    }

    internal sealed class ControlStreamFileFactory
    {
        protected internal static readonly ControlStreamFileFactory captionDisposed;
    }

    internal sealed class DeploymentConverterFileFactory
    {
        internal static readonly DeploymentConverterFileFactory captionDisposed;
    }

    internal sealed class DeviceQueueFileFactory
    {
        protected internal static readonly DeviceQueueFileFactory captionDisposed;
    }

    internal sealed class DeviceStackFileFactory
    {
        protected internal static readonly DeviceStackFileFactory captionDisposed;
    }

    /// <summary>
    /// DiskFileFactory and DiskStackFileFactory are unrelated types, like DiskAttributeFileFactory
    /// and the other Disk classes in Util.cs. None derives from another, and each field is typed
    /// only as its own class.
    /// </summary>
    internal sealed class DiskFileFactory
    {
        protected internal static readonly DiskFileFactory captionDisposed;
    }

    internal sealed class DiskStackFileFactory
    {
        protected internal static readonly DiskStackFileFactory captionDisposed;
    }

    internal sealed class DomainLayoutFileFactory
    {
        internal static readonly DomainLayoutFileFactory captionDisposed;
    }

    /// <summary>
    /// Five Group classes follow, and their fields mix internal and protected internal access. On
    /// sealed internal classes both allow reading from anywhere in the assembly and nowhere else.
    /// </summary>
    internal sealed class GroupEventArgsFileFactory
    {
        internal static readonly GroupEventArgsFileFactory captionDisposed;
    }

    internal sealed class GroupInfoFileFactory
    {
        internal static readonly GroupInfoFileFactory captionDisposed;
    }

    internal sealed class GroupLayoutFileFactory
    {
        internal static readonly GroupLayoutFileFactory captionDisposed;
    }

    internal sealed class GroupServiceFileFactory
    {
        protected internal static readonly GroupServiceFileFactory captionDisposed;
    }

    internal sealed class GroupSettingsFileFactory
    {
        protected internal static readonly GroupSettingsFileFactory captionDisposed;
    }

    internal sealed class ImageLayoutFileFactory
    {
        internal static readonly ImageLayoutFileFactory captionDisposed;
    }

    internal sealed class ImageLoaderFileFactory
    {
        protected internal static readonly ImageLoaderFileFactory captionDisposed;
    }

    internal sealed class ImageTokenFileFactory
    {
        internal static readonly ImageTokenFileFactory captionDisposed;
    }

    internal sealed class ImageTypeFileFactory
    {
        /// <summary>
        /// Its captionDisposed can only hold a reference to an ImageTypeFileFactory, and since none
        /// is stored it holds null.
        /// </summary>
        protected internal static readonly ImageTypeFileFactory captionDisposed;
    }
}
