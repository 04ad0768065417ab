/*
 * Exposes a single shared PcitureLayout, default-constructed during type initialization.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class PcitureLayout
	{
		internal static readonly PcitureLayout captionDisposed=
			new PcitureLayout();
	}
}
