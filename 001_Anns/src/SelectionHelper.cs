/*
 * Exposes a single shared SelectionHelper, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class SelectionHelper
	{
		internal static readonly SelectionHelper captionDisposed=
			new SelectionHelper();
	}
}
