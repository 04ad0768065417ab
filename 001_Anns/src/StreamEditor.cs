/*
 * Exposes a single shared StreamEditor, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class StreamEditor
	{
		protected internal static readonly StreamEditor captionDisposed=
			new StreamEditor();
	}
}
