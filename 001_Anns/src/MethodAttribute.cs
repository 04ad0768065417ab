/*
 * Exposes one shared MethodAttribute, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class MethodAttribute
	{
		internal static readonly MethodAttribute captionDisposed=
			new MethodAttribute();
	}
}
