/*
 * Exposes one shared LineTable, default-constructed when the type is initialized.
 */
using System.Data.OleDb;

namespace anns
{
	internal sealed class LineTable
	{
		internal static readonly LineTable captionDisposed=
			new LineTable();
	}
}
