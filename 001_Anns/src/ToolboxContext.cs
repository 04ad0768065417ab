/*
 * Exposes one shared ToolboxContext, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class ToolboxContext
	{
		protected internal static readonly ToolboxContext captionDisposed=
			new ToolboxContext();
	}
}
