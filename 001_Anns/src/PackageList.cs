/*
 * Exposes a single shared PackageList, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class PackageList
	{
		internal static readonly PackageList captionDisposed=
			new PackageList();
	}
}
