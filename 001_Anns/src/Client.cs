namespace anns
{
	internal sealed class Client
	{
		internal static readonly Client captionDisposed=
			new Client();
	}
}
