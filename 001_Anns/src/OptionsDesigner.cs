/*
 * Exposes a single shared OptionsDesigner, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class OptionsDesigner
	{
		internal static readonly OptionsDesigner captionDisposed=
			new OptionsDesigner();
	}
}
