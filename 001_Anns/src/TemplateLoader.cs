/*
 * Builds the shared TemplateLoader from TemplateTable's shared instance, initializing
 * TemplateTable first.
 */
namespace anns
{
	internal sealed partial class TemplateLoader
	{
		internal static readonly TemplateLoader captionDisposed=
			new TemplateLoader(TemplateTable.captionDisposed);
	}
}
