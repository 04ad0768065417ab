namespace anns
{
	internal sealed partial class PluginSet
	{
		internal PluginSet(PluginFactory factory)
		{
		}
	}
}
