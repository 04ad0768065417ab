namespace anns
{
	internal sealed partial class MemoryLoader
	{
		internal MemoryLoader(MemoryContext context)
		{
		}
	}
}
