namespace anns
{
	internal sealed partial class NodeLoader
	{
		internal NodeLoader(NodeTable table)
		{
		}
	}
}
