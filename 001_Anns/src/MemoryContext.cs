/*
 * Exposes a single shared MemoryContext, default-constructed during type initialization.
 */
using app=System.Windows.Forms.Application;

namespace anns
{
	internal sealed class MemoryContext
	{
		protected internal static readonly MemoryContext captionDisposed=
			new MemoryContext();
	}
}
