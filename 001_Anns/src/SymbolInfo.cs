/*
 * Exposes two distinct shared SymbolInfo instances, captionDisposed and line, both
 * default-constructed.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class SymbolInfo
	{
		internal static readonly SymbolInfo captionDisposed=
			new SymbolInfo();

#region Protected In

		protected internal static readonly SymbolInfo line=
			new SymbolInfo();
#endregion
	}
}
