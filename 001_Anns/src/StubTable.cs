/*
 * Exposes one shared StubTable, default-constructed when the type is initialized.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class StubTable
	{
		protected internal static readonly StubTable captionDisposed=
			new StubTable();
	}
}
