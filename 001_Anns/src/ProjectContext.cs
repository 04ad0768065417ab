/*
 * Exposes one shared ProjectContext, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class ProjectContext
	{
		internal static readonly ProjectContext captionDisposed=
			new ProjectContext();
	}
}
