/*
 * Exposes a single shared TreeNodeOptions, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class TreeNodeOptions
	{
		protected internal static readonly TreeNodeOptions captionDisposed=
			new TreeNodeOptions();
	}
}
