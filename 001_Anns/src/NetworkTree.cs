/*
 * Exposes one shared NetworkTree, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class NetworkTree
	{
		internal static readonly NetworkTree captionDisposed=
			new NetworkTree();
	}
}
