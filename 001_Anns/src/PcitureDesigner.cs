/*
 * Exposes a single shared PcitureDesigner, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class PcitureDesigner
	{
		protected internal static readonly PcitureDesigner captionDisposed=
			new PcitureDesigner();
	}
}
