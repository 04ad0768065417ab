/*
 * Exposes a single shared NetworkToken, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class NetworkToken
	{
		internal static readonly NetworkToken captionDisposed=
			new NetworkToken();
	}
}
