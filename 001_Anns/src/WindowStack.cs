/*
 * Exposes a single shared WindowStack, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class WindowStack
	{
		internal static readonly WindowStack captionDisposed=
			new WindowStack();
	}
}
