/*
 * Exposes one shared IconType, default-constructed when the type is initialized.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class IconType
	{
		protected internal static readonly IconType captionDisposed=
			new IconType();
	}
}
