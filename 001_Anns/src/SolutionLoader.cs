/*
 * Exposes one shared SolutionLoader, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class SolutionLoader
	{
		protected internal static readonly SolutionLoader captionDisposed=
			new SolutionLoader();
	}
}
