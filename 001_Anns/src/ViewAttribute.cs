/*
 * Holds one shared ViewAttribute whose constructor is given a null argument.
 */
namespace anns
{
	internal sealed partial class ViewAttribute
	{
		internal static readonly ViewAttribute captionDisposed=
			new ViewAttribute(null);
	}
}
