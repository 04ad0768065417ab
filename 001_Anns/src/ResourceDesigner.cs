/*
 * Exposes one shared ResourceDesigner, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class ResourceDesigner
	{
		protected internal static readonly ResourceDesigner captionDisposed=
			new ResourceDesigner();
	}
}
