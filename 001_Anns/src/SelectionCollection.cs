/*
 * Exposes one shared SelectionCollection, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class SelectionCollection
	{
		protected internal static readonly SelectionCollection captionDisposed=
			new SelectionCollection();
	}
}
