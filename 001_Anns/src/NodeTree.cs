/*
 * Exposes one shared NodeTree, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class NodeTree
	{
		protected internal static readonly NodeTree captionDisposed=
			new NodeTree();
	}
}
