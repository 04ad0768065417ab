/*
 * Exposes a single shared PartitionResolver, default-constructed during type initialization.
 */
using System.Windows.Forms;

using IoPath=System.IO.Path;

namespace anns
{
	internal sealed class PartitionResolver
	{
		protected internal static readonly PartitionResolver captionDisposed=
			new PartitionResolver();
	}
}
