namespace anns
{
	internal sealed class Browse
	{
		internal static readonly Browse captionDisposed=
			new Browse();
	}
}
