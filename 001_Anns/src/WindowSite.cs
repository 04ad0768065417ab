/*
 * Exposes one shared WindowSite, default-constructed when the type is initialized.
 */
using sys=System;

namespace anns
{
	internal sealed class WindowSite
	{
		protected internal static readonly WindowSite captionDisposed=
			new WindowSite();
	}
}
