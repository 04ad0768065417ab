/*
 * Builds the shared ProjectSet from Library's and Client's shared instances.
 */
namespace anns
{
	internal sealed partial class ProjectSet
	{
		protected internal static readonly ProjectSet captionDisposed=
			new ProjectSet
		(
			Library.captionDisposed,
			Client.captionDisposed
		);
	}
}
