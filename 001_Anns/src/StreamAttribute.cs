/*
 * Exposes one shared StreamAttribute, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class StreamAttribute
	{
		protected internal static readonly StreamAttribute captionDisposed=
			new StreamAttribute();
	}
}
