/*
 * Exposes a single shared ResourceEventArgs, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ResourceEventArgs
	{
		protected internal static readonly ResourceEventArgs captionDisposed=
			new ResourceEventArgs();
	}
}
