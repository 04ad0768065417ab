/*
 * Exposes a single shared TextFileSerializer, default-constructed during type initialization.
 */
using drw=System.Drawing;

namespace anns
{
	internal sealed class TextFileSerializer
	{
		internal static readonly TextFileSerializer captionDisposed=
			new TextFileSerializer();
	}
}
