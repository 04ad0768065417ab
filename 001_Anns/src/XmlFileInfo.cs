/*
 * Exposes one shared XmlFileInfo, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class XmlFileInfo
	{
		internal static readonly XmlFileInfo captionDisposed=
			new XmlFileInfo();
	}
}
