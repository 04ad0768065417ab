/*
 * Exposes a single shared MenuOptions, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class MenuOptions
	{
		protected internal static readonly MenuOptions captionDisposed=
			new MenuOptions();
	}
}
