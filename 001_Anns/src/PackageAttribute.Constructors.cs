namespace anns
{
	internal sealed partial class PackageAttribute
	{
		internal PackageAttribute(string name)
		{
		}
	}
}
