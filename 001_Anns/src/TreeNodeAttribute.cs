/*
 * Holds one shared TreeNodeAttribute whose constructor is given a null argument.
 */
namespace anns
{
	internal sealed partial class TreeNodeAttribute
	{
		internal static readonly TreeNodeAttribute captionDisposed=
			new TreeNodeAttribute(null);
	}
}
