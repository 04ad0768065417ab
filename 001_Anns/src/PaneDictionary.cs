/*
 * Exposes a single shared PaneDictionary, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class PaneDictionary
	{
		protected internal static readonly PaneDictionary captionDisposed=
			new PaneDictionary();
	}
}
