/*
 * Exposes one shared PcitureList, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class PcitureList
	{
		protected internal static readonly PcitureList captionDisposed=
			new PcitureList();
	}
}
