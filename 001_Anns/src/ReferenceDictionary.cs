/*
 * Builds the shared ReferenceDictionary from PluginLayout's shared instance, initializing
 * PluginLayout first.
 */
namespace anns
{
	internal sealed partial class ReferenceDictionary
	{
		protected internal static readonly ReferenceDictionary captionDisposed=
			new ReferenceDictionary(PluginLayout.captionDisposed);
	}
}
