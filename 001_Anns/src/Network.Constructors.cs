namespace anns
{
	internal sealed partial class Network
	{
		internal Network(PageList pages)
		{
		}
	}
}
