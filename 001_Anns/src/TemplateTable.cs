/*
 * Exposes a single shared TemplateTable, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class TemplateTable
	{
		protected internal static readonly TemplateTable captionDisposed=
			new TemplateTable();
	}
}
