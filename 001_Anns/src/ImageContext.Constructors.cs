namespace anns
{
	internal sealed partial class ImageContext
	{
		internal ImageContext(ImageService service)
		{
		}
	}
}
