/*
 * Builds the shared ProcessEditor from OptionsProvider's shared instance, initializing
 * OptionsProvider first.
 */
namespace anns
{
	internal sealed partial class ProcessEditor
	{
		protected internal static readonly ProcessEditor captionDisposed=
			new ProcessEditor(OptionsProvider.captionDisposed);
	}
}
