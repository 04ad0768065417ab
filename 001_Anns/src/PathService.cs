namespace anns
{
	internal sealed class PathService
	{
		internal static readonly PathService captionDisposed=
			new PathService();

#region Protected In

		protected internal static readonly PathService line=
			new PathService();
#endregion
	}
}
