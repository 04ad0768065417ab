using System.Collections;

namespace anns
{
	internal static class imgline
	{
		internal static Hashtable GetImageTable()
		{
			return new Hashtable();
		}
	}
}
