/*
 * Builds the shared NodeLoader from NodeTable's shared instance, initializing NodeTable first.
 */
namespace anns
{
	internal sealed partial class NodeLoader
	{
		internal static readonly NodeLoader captionDisposed=
			new NodeLoader(NodeTable.captionDisposed);
	}
}
