namespace anns
{
	internal sealed partial class ReferenceTree
	{
		internal ReferenceTree(string key)
		{
		}
	}
}
