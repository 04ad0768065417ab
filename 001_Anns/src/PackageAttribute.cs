/*
 * Holds one shared PackageAttribute whose constructor is given a null argument.
 */
namespace anns
{
	internal sealed partial class PackageAttribute
	{
		internal static readonly PackageAttribute captionDisposed=
			new PackageAttribute(null);
	}
}
