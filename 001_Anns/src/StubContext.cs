/*
 * Exposes one shared StubContext, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class StubContext
	{
		protected internal static readonly StubContext captionDisposed=
			new StubContext();
	}
}
