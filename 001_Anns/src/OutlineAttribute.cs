/*
 * Exposes one shared OutlineAttribute, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class OutlineAttribute
	{
		protected internal static readonly OutlineAttribute captionDisposed=
			new OutlineAttribute();
	}
}
