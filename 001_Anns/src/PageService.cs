/*
 * Exposes a single shared PageService, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class PageService
	{
		protected internal static readonly PageService captionDisposed=
			new PageService();
	}
}
