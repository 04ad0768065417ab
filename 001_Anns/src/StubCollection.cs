/*
 * Exposes a single shared StubCollection, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class StubCollection
	{
		internal static readonly StubCollection captionDisposed=
			new StubCollection();
	}
}
