/*
 * Exposes one shared PathToken, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class PathToken
	{
		internal static readonly PathToken captionDisposed=
			new PathToken();
	}
}
