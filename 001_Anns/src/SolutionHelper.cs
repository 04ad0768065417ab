/*
 * Exposes one shared SolutionHelper, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class SolutionHelper
	{
		internal static readonly SolutionHelper captionDisposed=
			new SolutionHelper();
	}
}
