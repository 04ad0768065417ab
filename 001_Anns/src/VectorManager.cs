/*
 * Exposes a single shared VectorManager, default-constructed during type initialization.
 */
using System.Windows.Forms;

namespace anns
{
	internal sealed class VectorManager
	{
		protected internal static readonly VectorManager captionDisposed=
			new VectorManager();
	}
}
