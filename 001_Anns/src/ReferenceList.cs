/*
 * Exposes one shared ReferenceList, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class ReferenceList
	{
		protected internal static readonly ReferenceList captionDisposed=
			new ReferenceList();
	}
}
