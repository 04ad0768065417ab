/*
 * Exposes a single shared MemorySettings, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class MemorySettings
	{
		protected internal static readonly MemorySettings captionDisposed=
			new MemorySettings();
	}
}
