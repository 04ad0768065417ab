/*
 * Exposes one shared XmlFileTable, default-constructed when the type is initialized.
 */
using System.Data.OleDb;

namespace anns
{
	internal sealed class XmlFileTable
	{
		protected internal static readonly XmlFileTable captionDisposed=
			new XmlFileTable();
	}
}
