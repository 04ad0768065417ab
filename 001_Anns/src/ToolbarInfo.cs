/*
 * Builds the shared ToolbarInfo from TreeFun's TreeNodeIconKind.Site and Browse's shared instance.
 */
using System.Windows.Forms;
using treefun=TreeFun;

namespace anns
{
	internal sealed partial class ToolbarInfo
	{
		internal static readonly ToolbarInfo captionDisposed=
			new ToolbarInfo
			(
				treefun::TreeNodeIconKind.Site,
				Browse.captionDisposed
			);
	}
}
