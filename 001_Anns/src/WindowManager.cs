/*
 * Exposes a single shared WindowManager, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class WindowManager
	{
		protected internal static readonly WindowManager captionDisposed=
			new WindowManager();
	}
}
