/*
 * Exposes a single shared XmlFileStream, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class XmlFileStream
	{
		protected internal static readonly XmlFileStream captionDisposed=
			new XmlFileStream();
	}
}
