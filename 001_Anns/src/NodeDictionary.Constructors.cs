namespace anns
{
	internal sealed partial class NodeDictionary
	{
		internal NodeDictionary(PluginLayout layout)
		{
		}
	}
}
