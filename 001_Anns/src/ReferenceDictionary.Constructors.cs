namespace anns
{
	internal sealed partial class ReferenceDictionary
	{
		internal ReferenceDictionary(PluginLayout layout)
		{
		}
	}
}
