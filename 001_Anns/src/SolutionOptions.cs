/*
 * Exposes a single shared SolutionOptions, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class SolutionOptions
	{
		protected internal static readonly SolutionOptions captionDisposed=
			new SolutionOptions();
	}
}
