/*
 * Exposes one shared ProjectFactory, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class ProjectFactory
	{
		internal static readonly ProjectFactory captionDisposed=
			new ProjectFactory();
	}
}
