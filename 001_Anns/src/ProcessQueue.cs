/*
 * Exposes one shared ProcessQueue, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class ProcessQueue
	{
		protected internal static readonly ProcessQueue captionDisposed=
			new ProcessQueue();
	}
}
