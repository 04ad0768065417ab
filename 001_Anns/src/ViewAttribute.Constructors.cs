namespace anns
{
	internal sealed partial class ViewAttribute
	{
		internal ViewAttribute(string name)
		{
		}
	}
}
