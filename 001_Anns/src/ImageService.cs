/*
 * Exposes two distinct shared ImageService instances, captionDisposed and line, each
 * default-constructed during type initialization.
 */
using drw=System.Drawing;
using imn=System.Drawing.Imaging;

namespace anns
{
	internal sealed class ImageService
	{
		internal static readonly ImageService captionDisposed=
			new ImageService();

#region Protected In

		protected internal static readonly ImageService line=
			new ImageService();
#endregion
	}
}
