namespace anns
{
	internal sealed partial class GroupQueue
	{
		internal GroupQueue(int count, int index)
		{
		}
	}
}
