/*
 * Builds the shared PluginFactory from imgline.GetImageTable() and sleep.uri at type
 * initialization.
 */
namespace anns
{
	internal sealed partial class PluginFactory
	{
		internal static readonly PluginFactory captionDisposed=
			new PluginFactory(imgline.GetImageTable(), sleep.uri);
	}
}
