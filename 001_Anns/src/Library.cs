namespace anns
{
	internal sealed class Library
	{
		internal static readonly Library captionDisposed=
			new Library();
	}
}
