/*
 * Builds the shared PluginLayout from PathService's and ImageContext's shared instances.
 */
namespace anns
{
	internal sealed partial class PluginLayout
	{
		protected internal static readonly PluginLayout captionDisposed=
			new PluginLayout(PathService.captionDisposed, ImageContext.captionDisposed);
	}
}
