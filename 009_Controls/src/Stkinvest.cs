namespace Controls
{
	/// <summary>
	/// The stock investor view that FrmStkinvest fills its window with. It is a plain view frame:
	/// its tool bar row, which the host hides through ToolBarVisible, and the area below it. Its
	/// caller uses nothing more of it, so it holds nothing more.
	/// </summary>
	public class Stkinvest : Core.WndFrame
	{
	}
}
