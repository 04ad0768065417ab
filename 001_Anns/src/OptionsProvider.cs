/*
 * Exposes one shared OptionsProvider, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class OptionsProvider
	{
		internal static readonly OptionsProvider captionDisposed=
			new OptionsProvider();
	}
}
