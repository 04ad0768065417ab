namespace anns
{
	internal sealed partial class NetworkInfo
	{
		internal NetworkInfo(int value, bool first, bool second, bool third)
		{
		}
	}
}
