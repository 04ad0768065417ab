/*
 * Exposes one shared QueueOptions, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class QueueOptions
	{
		internal static readonly QueueOptions captionDisposed=
			new QueueOptions();
	}
}
