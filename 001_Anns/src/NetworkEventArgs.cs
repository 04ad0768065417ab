/*
 * Exposes a single shared NetworkEventArgs, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class NetworkEventArgs
	{
		internal static readonly NetworkEventArgs captionDisposed=
			new NetworkEventArgs();
	}
}
