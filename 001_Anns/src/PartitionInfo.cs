/*
 * Exposes one shared PartitionInfo, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class PartitionInfo
	{
		internal static readonly PartitionInfo captionDisposed=
			new PartitionInfo();
	}
}
