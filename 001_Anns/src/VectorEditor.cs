/*
 * Exposes a single shared VectorEditor, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class VectorEditor
	{
		protected internal static readonly VectorEditor captionDisposed=
			new VectorEditor();
	}
}
