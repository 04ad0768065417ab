/*
 * Exposes a single shared NodeTable, default-constructed during type initialization.
 */
using System.Data.OleDb;

namespace anns
{
	internal sealed class NodeTable
	{
		protected internal static readonly NodeTable captionDisposed=
			new NodeTable();
	}
}
