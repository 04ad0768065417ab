/*
 * Exposes a single shared ServerDictionary, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ServerDictionary
	{
		protected internal static readonly ServerDictionary captionDisposed=
			new ServerDictionary();
	}
}
