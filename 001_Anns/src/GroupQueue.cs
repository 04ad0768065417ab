/*
 * Holds one shared GroupQueue, constructed once with the arguments 0 and -1.
 */
namespace anns
{
	internal sealed partial class GroupQueue
	{
		protected internal static readonly GroupQueue captionDisposed=
			new GroupQueue(0, -1);
	}
}
