/*
 * Exposes a single shared StubQueue, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class StubQueue
	{
		internal static readonly StubQueue captionDisposed=
			new StubQueue();
	}
}
