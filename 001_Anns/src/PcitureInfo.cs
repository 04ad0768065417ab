/*
 * Exposes one shared PcitureInfo, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class PcitureInfo
	{
		internal static readonly PcitureInfo captionDisposed=
			new PcitureInfo();
	}
}
