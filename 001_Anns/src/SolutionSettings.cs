/*
 * Exposes one shared SolutionSettings, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class SolutionSettings
	{
		internal static readonly SolutionSettings captionDisposed=
			new SolutionSettings();
	}
}
