/*
 * Wraps a separate PluginFactory of its own, not PluginFactory.captionDisposed, in the shared
 * PluginSet.
 */
namespace anns
{
	internal sealed partial class PluginSet
	{
		protected internal static readonly PluginSet captionDisposed=
			new PluginSet(new PluginFactory(imgline.GetImageTable(), sleep.uri));
	}
}
