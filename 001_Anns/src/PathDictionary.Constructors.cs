namespace anns
{
	internal sealed partial class PathDictionary
	{
		internal PathDictionary(string key)
		{
		}
	}
}
