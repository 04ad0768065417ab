/*
 * Exposes a single shared TreeNodeScope, default-constructed during type initialization.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class TreeNodeScope
	{
		internal static readonly TreeNodeScope captionDisposed=
			new TreeNodeScope();
	}
}
