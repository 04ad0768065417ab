/*
 * Builds the shared MemoryLoader from MemoryContext's shared instance, initializing MemoryContext
 * first.
 */
namespace anns
{
	internal sealed partial class MemoryLoader
	{
		protected internal static readonly MemoryLoader captionDisposed=
			new MemoryLoader(MemoryContext.captionDisposed);
	}
}
