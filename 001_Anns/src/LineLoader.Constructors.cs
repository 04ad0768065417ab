namespace anns
{
	internal sealed partial class LineLoader
	{
		internal LineLoader(LineTable table)
		{
		}
	}
}
