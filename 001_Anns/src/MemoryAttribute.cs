/*
 * Holds one shared MemoryAttribute whose constructor is given a null argument.
 */
namespace anns
{
	internal sealed partial class MemoryAttribute
	{
		protected internal static readonly MemoryAttribute captionDisposed=
			new MemoryAttribute(null);
	}
}
