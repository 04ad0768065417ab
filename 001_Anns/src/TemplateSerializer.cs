/*
 * Exposes one shared TemplateSerializer, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class TemplateSerializer
	{
		protected internal static readonly TemplateSerializer captionDisposed=
			new TemplateSerializer();
	}
}
