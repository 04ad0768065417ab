/*
 * Builds the shared NodeDictionary from PluginLayout's shared instance, initializing PluginLayout
 * first.
 */
namespace anns
{
	internal sealed partial class NodeDictionary
	{
		protected internal static readonly NodeDictionary captionDisposed=
			new NodeDictionary(PluginLayout.captionDisposed);
	}
}
