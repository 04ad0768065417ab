/*
 * Exposes a single shared PageList, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class PageList
	{
		internal static readonly PageList captionDisposed=
			new PageList();
	}
}
