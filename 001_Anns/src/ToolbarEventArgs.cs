/*
 * Exposes a single shared ToolbarEventArgs, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class ToolbarEventArgs
	{
		protected internal static readonly ToolbarEventArgs captionDisposed=
			new ToolbarEventArgs();
	}
}
