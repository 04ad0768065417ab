/*
 * Exposes one shared VectorTable, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class VectorTable
	{
		protected internal static readonly VectorTable captionDisposed=
			new VectorTable();
	}
}
