namespace anns
{
	internal sealed partial class ProjectSet
	{
		internal ProjectSet(Library library, Client client)
		{
		}
	}
}
