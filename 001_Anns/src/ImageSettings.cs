/*
 * Exposes a single shared ImageSettings, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ImageSettings
	{
		protected internal static readonly ImageSettings captionDisposed=
			new ImageSettings();
	}
}
