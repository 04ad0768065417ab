/*
 * Exposes one shared QueueContext, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class QueueContext
	{
		internal static readonly QueueContext captionDisposed=
			new QueueContext();
	}
}
