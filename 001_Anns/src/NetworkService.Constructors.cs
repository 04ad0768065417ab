namespace anns
{
	internal sealed partial class NetworkService
	{
		internal NetworkService()
		{
		}

		internal NetworkService(int size, int index)
		{
		}
	}
}
