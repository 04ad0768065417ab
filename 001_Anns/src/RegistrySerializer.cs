/*
 * Exposes one shared RegistrySerializer, default-constructed when the type is initialized.
 */
using Microsoft.Win32;

namespace anns
{
	internal sealed class RegistrySerializer
	{
		protected internal static readonly RegistrySerializer captionDisposed=
			new RegistrySerializer();
	}
}
