namespace anns
{
	internal sealed partial class ReferenceHelper
	{
		internal ReferenceHelper(PluginLayout layout)
		{
		}
	}
}
