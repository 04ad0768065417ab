namespace anns
{
	internal sealed class ClientSocket
	{
		internal static readonly ClientSocket captionDisposed=
			new ClientSocket();
	}
}
