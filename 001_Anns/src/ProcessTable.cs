/*
 * Exposes a single shared ProcessTable, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ProcessTable
	{
		protected internal static readonly ProcessTable captionDisposed=
			new ProcessTable();
	}
}
