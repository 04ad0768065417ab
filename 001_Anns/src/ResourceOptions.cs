/*
 * Exposes a single shared ResourceOptions, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class ResourceOptions
	{
		protected internal static readonly ResourceOptions captionDisposed=
			new ResourceOptions();
	}
}
