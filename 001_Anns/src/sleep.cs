using System;

namespace anns
{
	internal static class sleep
	{
		internal static readonly Uri uri;
	}
}
