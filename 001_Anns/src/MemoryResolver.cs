/*
 * Exposes one shared MemoryResolver, default-constructed when the type is initialized.
 */
using sys=System;

namespace anns
{
	internal sealed class MemoryResolver
	{
		internal static readonly MemoryResolver captionDisposed=
			new MemoryResolver();
	}
}
