/*
 * Exposes a single shared RegistryTree, default-constructed during type initialization.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace anns
{
	internal sealed class RegistryTree
	{
		protected internal static readonly RegistryTree captionDisposed=
			new RegistryTree();
	}
}
