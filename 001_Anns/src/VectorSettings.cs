/*
 * Exposes a single shared VectorSettings, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class VectorSettings
	{
		protected internal static readonly VectorSettings captionDisposed=
			new VectorSettings();
	}
}
