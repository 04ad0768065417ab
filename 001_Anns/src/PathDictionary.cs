/*
 * Builds the shared PathDictionary from Gear.Helper.Utility.LISTVIEW_DELETE_KEY_NAME as its
 * constructor argument.
 */
namespace anns
{
	internal sealed partial class PathDictionary
	{
		protected internal static readonly PathDictionary captionDisposed=
			new PathDictionary(Gear.Helper.Utility.LISTVIEW_DELETE_KEY_NAME);
	}
}
