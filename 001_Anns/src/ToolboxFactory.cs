/*
 * Exposes a single shared ToolboxFactory, default-constructed during type initialization.
 */
namespace anns
{
	internal sealed class ToolboxFactory
	{
		protected internal static readonly ToolboxFactory captionDisposed=
			new ToolboxFactory();
	}
}
