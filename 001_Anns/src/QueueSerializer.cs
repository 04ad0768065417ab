/*
 * Exposes a single shared QueueSerializer, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class QueueSerializer
	{
		protected internal static readonly QueueSerializer captionDisposed=
			new QueueSerializer();
	}
}
