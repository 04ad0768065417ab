/*
 * Exposes one shared ServerResolver, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class ServerResolver
	{
		internal static readonly ServerResolver captionDisposed=
			new ServerResolver();
	}
}
