/*
 * Exposes one shared PathSite, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class PathSite
	{
		protected internal static readonly PathSite captionDisposed=
			new PathSite();
	}
}
