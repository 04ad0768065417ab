/*
 * Holds one shared ServerQueue, constructed once with the arguments 0 and -1.
 */
namespace anns
{
	internal sealed partial class ServerQueue
	{
		protected internal static readonly ServerQueue captionDisposed=
			new ServerQueue(0, -1);
	}
}
