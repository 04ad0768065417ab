namespace anns
{
	internal sealed partial class MemoryAttribute
	{
		internal MemoryAttribute(string name)
		{
		}
	}
}
