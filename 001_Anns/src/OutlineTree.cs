/*
 * Exposes one shared OutlineTree, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

using sys=System;

namespace anns
{
	internal sealed class OutlineTree
	{
		protected internal static readonly OutlineTree captionDisposed=
			new OutlineTree();
	}
}
