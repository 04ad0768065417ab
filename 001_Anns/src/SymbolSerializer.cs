/*
 * Exposes one shared SymbolSerializer, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class SymbolSerializer
	{
		internal static readonly SymbolSerializer captionDisposed=
			new SymbolSerializer();
	}
}
