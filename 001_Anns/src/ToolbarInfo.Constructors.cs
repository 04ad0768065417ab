namespace anns
{
	internal sealed partial class ToolbarInfo
	{
		internal ToolbarInfo(TreeFun.TreeNodeIconKind kind, Browse browse)
		{
		}
	}
}
