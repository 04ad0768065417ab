using System.Collections;
using System;

namespace anns
{
	internal sealed partial class PluginFactory
	{
		internal PluginFactory(Hashtable images, Uri uri)
		{
		}
	}
}
