namespace anns
{
	internal sealed partial class PluginLayout
	{
		internal PluginLayout(PathService paths, ImageContext context)
		{
		}
	}
}
