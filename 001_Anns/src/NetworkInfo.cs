/*
 * Holds one shared NetworkInfo constructed with 0 and three false flags.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed partial class NetworkInfo
	{
		protected internal static readonly NetworkInfo captionDisposed=
			new NetworkInfo(0, false, false, false);
	}
}
