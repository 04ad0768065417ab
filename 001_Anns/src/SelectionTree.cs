/*
 * Exposes one shared SelectionTree, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class SelectionTree
	{
		protected internal static readonly SelectionTree captionDisposed=
			new SelectionTree();
	}
}
