/*
 * Builds the shared QueueStream from ClientSocket's shared instance and a null second argument.
 */
namespace anns
{
	internal sealed partial class QueueStream
	{
		internal static readonly QueueStream captionDisposed=
			new QueueStream(ClientSocket.captionDisposed, null);
	}
}
