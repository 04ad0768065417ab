/*
 * Exposes a single shared QueueList, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class QueueList
	{
		internal static readonly QueueList captionDisposed=
			new QueueList();
	}
}
