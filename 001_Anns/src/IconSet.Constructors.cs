namespace anns
{
	internal sealed partial class IconSet
	{
		internal IconSet(ImageContext context)
		{
		}
	}
}
