namespace anns
{
	internal sealed partial class ProcessEditor
	{
		internal ProcessEditor(OptionsProvider options)
		{
		}
	}
}
