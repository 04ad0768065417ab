/*
 * Exposes a single shared ProjectInfo, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ProjectInfo
	{
		internal static readonly ProjectInfo captionDisposed=
			new ProjectInfo();
	}
}
