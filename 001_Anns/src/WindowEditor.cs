/*
 * Exposes one shared WindowEditor, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class WindowEditor
	{
		internal static readonly WindowEditor captionDisposed=
			new WindowEditor();
	}
}
