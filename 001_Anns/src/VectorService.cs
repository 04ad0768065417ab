/*
 * Exposes one shared VectorService, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class VectorService
	{
		internal static readonly VectorService captionDisposed=
			new VectorService();
	}
}
