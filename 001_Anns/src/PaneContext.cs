/*
 * Holds two shared PaneContexts: one from ImageContext's shared instance, the other from
 * OptionsProvider, PathService.line and ImageContext.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed partial class PaneContext
	{
		internal static readonly PaneContext captionDisposed=
			new PaneContext(ImageContext.captionDisposed);

#region Protected In

		protected internal static readonly PaneContext line=
			new PaneContext
		(
			OptionsProvider.captionDisposed,
			PathService.line,
			ImageContext.captionDisposed
		);
#endregion
	}
}
