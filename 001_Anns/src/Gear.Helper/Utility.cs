namespace Gear.Helper
{
	internal static class Utility
	{
		internal const string LISTVIEW_DELETE_KEY_NAME = "Delete";
	}
}
