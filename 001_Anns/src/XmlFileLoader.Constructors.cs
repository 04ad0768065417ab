namespace anns
{
	internal sealed partial class XmlFileLoader
	{
		internal XmlFileLoader(XmlFileTable table)
		{
		}
	}
}
