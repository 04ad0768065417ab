/*
 * Exposes one shared PageStack, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class PageStack
	{
		protected internal static readonly PageStack captionDisposed=
			new PageStack();
	}
}
