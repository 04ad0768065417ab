/*
 * Exposes one shared VectorFactory, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class VectorFactory
	{
		protected internal static readonly VectorFactory captionDisposed=
			new VectorFactory();
	}
}
