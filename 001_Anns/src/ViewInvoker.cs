/*
 * Exposes a single shared ViewInvoker, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ViewInvoker
	{
		protected internal static readonly ViewInvoker captionDisposed=
			new ViewInvoker();
	}
}
