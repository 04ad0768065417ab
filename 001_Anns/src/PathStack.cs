/*
 * Exposes a single shared PathStack, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class PathStack
	{
		protected internal static readonly PathStack captionDisposed=
			new PathStack();
	}
}
