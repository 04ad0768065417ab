/*
 * Exposes a single shared TemplateInvoker, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class TemplateInvoker
	{
		internal static readonly TemplateInvoker captionDisposed=
			new TemplateInvoker();
	}
}
