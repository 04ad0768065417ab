/*
 * Builds the shared Network from PageList's shared instance, initializing PageList first.
 */
namespace anns
{
	internal sealed partial class Network
	{
		protected internal static readonly Network captionDisposed=
			new Network(PageList.captionDisposed);
	}
}
