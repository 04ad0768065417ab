/*
 * Builds the shared XmlFileLoader from XmlFileTable's shared instance, initializing XmlFileTable
 * first.
 */
namespace anns
{
	internal sealed partial class XmlFileLoader
	{
		internal static readonly XmlFileLoader captionDisposed=
			new XmlFileLoader(XmlFileTable.captionDisposed);
	}
}
