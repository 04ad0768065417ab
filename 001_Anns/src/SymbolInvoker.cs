/*
 * Exposes a single shared SymbolInvoker, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class SymbolInvoker
	{
		internal static readonly SymbolInvoker captionDisposed=
			new SymbolInvoker();
	}
}
