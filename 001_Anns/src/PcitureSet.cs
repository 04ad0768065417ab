/*
 * Exposes a single shared PcitureSet, default-constructed during type initialization.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class PcitureSet
	{
		protected internal static readonly PcitureSet captionDisposed=
			new PcitureSet();
	}
}
