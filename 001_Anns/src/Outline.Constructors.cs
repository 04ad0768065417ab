namespace anns
{
	internal sealed partial class Outline
	{
		internal Outline(PaneContext pane)
		{
		}
	}
}
