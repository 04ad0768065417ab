/*
 * Exposes one shared ResourceLayout, default-constructed when the type is initialized.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class ResourceLayout
	{
		protected internal static readonly ResourceLayout captionDisposed=
			new ResourceLayout();
	}
}
