/*
 * Exposes one shared PaneResolver, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class PaneResolver
	{
		protected internal static readonly PaneResolver captionDisposed=
			new PaneResolver();
	}
}
