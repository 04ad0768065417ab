/*
 * Exposes a single shared PartitionHelper, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class PartitionHelper
	{
		internal static readonly PartitionHelper captionDisposed=
			new PartitionHelper();
	}
}
