namespace TreeFun
{
	internal enum TreeNodeIconKind
	{
		Site
	}
}
