/*
 * Exposes one shared XmlFileScope, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class XmlFileScope
	{
		protected internal static readonly XmlFileScope captionDisposed=
			new XmlFileScope();
	}
}
