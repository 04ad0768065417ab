/*
 * Exposes one shared TemplateTree, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class TemplateTree
	{
		internal static readonly TemplateTree captionDisposed=
			new TemplateTree();
	}
}
