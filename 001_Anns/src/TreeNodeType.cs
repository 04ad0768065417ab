/*
 * Exposes one shared TreeNodeType, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class TreeNodeType
	{
		internal static readonly TreeNodeType captionDisposed=
			new TreeNodeType();
	}
}
