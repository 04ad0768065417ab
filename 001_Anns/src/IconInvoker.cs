/*
 * Exposes one shared IconInvoker, created by the parameterless constructor on type initialization.
 */
namespace anns
{
	internal sealed class IconInvoker
	{
		protected internal static readonly IconInvoker captionDisposed=
			new IconInvoker();
	}
}
