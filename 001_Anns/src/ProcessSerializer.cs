/*
 * Exposes a single shared ProcessSerializer, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ProcessSerializer
	{
		protected internal static readonly ProcessSerializer captionDisposed=
			new ProcessSerializer();
	}
}
