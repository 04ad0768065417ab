/*
 * Builds the shared ImageContext from ImageService's shared instance, initializing ImageService
 * first.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed partial class ImageContext
	{
		internal static readonly ImageContext captionDisposed=
			new ImageContext(ImageService.captionDisposed);
	}
}
