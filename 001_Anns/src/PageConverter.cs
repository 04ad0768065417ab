/*
 * Exposes one shared PageConverter, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class PageConverter
	{
		protected internal static readonly PageConverter captionDisposed=
			new PageConverter();
	}
}
