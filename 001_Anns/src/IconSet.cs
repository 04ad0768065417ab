/*
 * Builds the shared IconSet from ImageContext's shared instance, so ImageContext initializes
 * first.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed partial class IconSet
	{
		protected internal static readonly IconSet captionDisposed=
			new IconSet(ImageContext.captionDisposed);
	}
}
