/*
 * Exposes one shared NetworkOptions, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class NetworkOptions
	{
		protected internal static readonly NetworkOptions captionDisposed=
			new NetworkOptions();
	}
}
