namespace anns
{
	internal sealed partial class TemplateLoader
	{
		internal TemplateLoader(TemplateTable table)
		{
		}
	}
}
