/*
 * Exposes a single shared StoreConverter, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class StoreConverter
	{
		internal static readonly StoreConverter captionDisposed=
			new StoreConverter();
	}
}
