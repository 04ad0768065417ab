/*
 * Exposes a single shared ProjectDesigner, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class ProjectDesigner
	{
		protected internal static readonly ProjectDesigner captionDisposed=
			new ProjectDesigner();
	}
}
