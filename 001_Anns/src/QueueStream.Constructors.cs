namespace anns
{
	internal sealed partial class QueueStream
	{
		internal QueueStream(ClientSocket socket, object state)
		{
		}
	}
}
