/*
 * Builds the shared LineLoader from LineTable's shared instance, initializing LineTable first.
 */
namespace anns
{
	internal sealed partial class LineLoader
	{
		internal static readonly LineLoader captionDisposed=
			new LineLoader(LineTable.captionDisposed);
	}
}
