/*
 * Builds the shared Outline around a fresh PaneContext, not PaneContext's shared instance.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed partial class Outline
	{
		protected internal static readonly Outline captionDisposed=
			new Outline(new PaneContext());
	}
}
