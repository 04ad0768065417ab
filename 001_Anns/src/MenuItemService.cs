/*
 * Exposes one shared MenuItemService, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class MenuItemService
	{
		internal static readonly MenuItemService captionDisposed=
			new MenuItemService();
	}
}
