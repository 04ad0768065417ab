namespace anns
{
	internal sealed partial class PaneContext
	{
		internal PaneContext()
		{
		}

		internal PaneContext(ImageContext context)
		{
		}

		internal PaneContext(OptionsProvider options, PathService paths, ImageContext context)
		{
		}
	}
}
