/*
 * Exposes a single shared RegistryEventArgs, default-constructed during type initialization.
 */
using Microsoft.Win32;

namespace anns
{
	internal sealed class RegistryEventArgs
	{
		protected internal static readonly RegistryEventArgs captionDisposed=
			new RegistryEventArgs();
	}
}
