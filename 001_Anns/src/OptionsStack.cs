/*
 * Exposes a single shared OptionsStack, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class OptionsStack
	{
		protected internal static readonly OptionsStack captionDisposed=
			new OptionsStack();
	}
}
