// _Deployment.cs
namespace Charting.Graph
{
    internal sealed class Deployment
    {
        /// <summary>
        /// Reads null, since nothing in this class assigns it.
        /// </summary>
        protected internal static readonly Deployment captionDisposed;
    }

    internal sealed class DeploymentAttribute
    {
        /// <summary>
        /// Never assigned; its value stays null.
        /// </summary>
        protected internal static readonly DeploymentAttribute captionDisposed;
    }

    internal sealed class DeploymentDesigner
    {
        protected internal static readonly DeploymentDesigner captionDisposed;
    }

    internal sealed class DeploymentDictionary
    {
        /// <summary>
        /// No initializer or static constructor sets it, so it holds null.
        /// </summary>
        protected internal static readonly DeploymentDictionary captionDisposed;
    }

    internal sealed class DeploymentFactory
    {
        /// <summary>
        /// Null for the lifetime of the program.
        /// </summary>
        internal static readonly DeploymentFactory captionDisposed;
    }

    internal sealed class DeploymentHelper
    {
        /// <summary>
        /// Protected internal on a sealed class reaches only as far as internal, and the field
        /// itself stays null.
        /// </summary>
        protected internal static readonly DeploymentHelper captionDisposed;
    }

    internal sealed class DeploymentInfo
    {
        /// <summary>
        /// Unassigned, so it reads null.
        /// </summary>
        protected internal static readonly DeploymentInfo captionDisposed;
    }

    internal sealed class DeploymentManager
    {
        /// <summary>
        /// Holds null; no code writes it.
        /// </summary>
        internal static readonly DeploymentManager captionDisposed;
    }

    internal sealed class DeploymentProvider
    {
        /// <summary>
        /// Stays at its default value of null.
        /// </summary>
        protected internal static readonly DeploymentProvider captionDisposed;
    }

    internal sealed class DeploymentQueue
    {
        /// <summary>
        /// Reads null throughout.
        /// </summary>
        internal static readonly DeploymentQueue captionDisposed;
    }

    internal sealed class DeploymentResolver
    {
        /// <summary>
        /// Never assigned and therefore null.
        /// </summary>
        internal static readonly DeploymentResolver captionDisposed;
    }

    internal sealed class DeploymentService
    {
        /// <summary>
        /// Its only value is the default, null.
        /// </summary>
        protected internal static readonly DeploymentService captionDisposed;
    }

    internal sealed class DeploymentSite
    {
        /// <summary>
        /// No code sets it, so it is null.
        /// </summary>
        protected internal static readonly DeploymentSite captionDisposed;
    }

    internal sealed class DeploymentStack
    {
        /// <summary>
        /// Reads null, like every field of this name in these classes.
        /// </summary>
        protected internal static readonly DeploymentStack captionDisposed;
    }

    internal sealed class DeploymentToken
    {
        /// <summary>
        /// Left at null; the class has no static constructor.
        /// </summary>
        internal static readonly DeploymentToken captionDisposed;
    }
}
