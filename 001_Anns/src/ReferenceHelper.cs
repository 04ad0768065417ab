/*
 * Builds the shared ReferenceHelper from PluginLayout's shared instance, initializing PluginLayout
 * first.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed partial class ReferenceHelper
	{
		internal static readonly ReferenceHelper captionDisposed=
			new ReferenceHelper(PluginLayout.captionDisposed);
	}
}
