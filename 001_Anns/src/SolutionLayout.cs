/*
 * Exposes a single shared SolutionLayout, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class SolutionLayout
	{
		protected internal static readonly SolutionLayout captionDisposed=
			new SolutionLayout();
	}
}
