/*
 * Exposes a single shared NodeEditor, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class NodeEditor
	{
		protected internal static readonly NodeEditor captionDisposed=
			new NodeEditor();
	}
}
