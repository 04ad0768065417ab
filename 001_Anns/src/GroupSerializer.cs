/*
 * Exposes a single shared GroupSerializer, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class GroupSerializer
	{
		protected internal static readonly GroupSerializer captionDisposed=
			new GroupSerializer();
	}
}
