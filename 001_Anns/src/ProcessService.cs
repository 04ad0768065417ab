/*
 * Exposes one shared ProcessService, default-constructed when the type is initialized.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class ProcessService
	{
		protected internal static readonly ProcessService captionDisposed=
			new ProcessService();
	}
}
