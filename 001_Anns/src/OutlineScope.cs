/*
 * Exposes a single shared OutlineScope, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class OutlineScope
	{
		protected internal static readonly OutlineScope captionDisposed=
			new OutlineScope();
	}
}
