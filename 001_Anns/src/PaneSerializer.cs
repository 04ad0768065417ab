/*
 * Exposes a single shared PaneSerializer, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class PaneSerializer
	{
		internal static readonly PaneSerializer captionDisposed=
			new PaneSerializer();
	}
}
