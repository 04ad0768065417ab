/*
 * Exposes one shared NodeLayout, default-constructed when the type is initialized.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class NodeLayout
	{
		protected internal static readonly NodeLayout captionDisposed=
			new NodeLayout();
	}
}
