/*
 * Exposes one shared StreamLayout, default-constructed when the type is initialized.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class StreamLayout
	{
		protected internal static readonly StreamLayout captionDisposed=
			new StreamLayout();
	}
}
