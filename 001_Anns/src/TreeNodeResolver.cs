/*
 * Exposes one shared TreeNodeResolver, default-constructed when the type is initialized.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class TreeNodeResolver
	{
		protected internal static readonly TreeNodeResolver captionDisposed=
			new TreeNodeResolver();
	}
}
