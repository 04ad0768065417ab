/*
 * Exposes one shared TextFileSite, default-constructed when the type is initialized.
 */
using Wire=System.Text.RegularExpressions;

namespace anns
{
	internal sealed class TextFileSite
	{
		internal static readonly TextFileSite captionDisposed=
			new TextFileSite();
	}
}
