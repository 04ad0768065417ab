namespace anns
{
	internal sealed partial class TreeNodeAttribute
	{
		internal TreeNodeAttribute(string name)
		{
		}
	}
}
