/*
 * Builds the shared ReferenceTree from Gear.Helper.Utility.LISTVIEW_DELETE_KEY_NAME as its
 * constructor argument.
 */
namespace anns
{
	internal sealed partial class ReferenceTree
	{
		internal static readonly ReferenceTree captionDisposed=
			new ReferenceTree(Gear.Helper.Utility.LISTVIEW_DELETE_KEY_NAME);
	}
}
