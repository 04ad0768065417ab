/*
 * Exposes one shared PageSerializer, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class PageSerializer
	{
		protected internal static readonly PageSerializer captionDisposed=
			new PageSerializer();
	}
}
