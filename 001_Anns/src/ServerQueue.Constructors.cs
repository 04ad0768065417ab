namespace anns
{
	internal sealed partial class ServerQueue
	{
		internal ServerQueue(int count, int index)
		{
		}
	}
}
