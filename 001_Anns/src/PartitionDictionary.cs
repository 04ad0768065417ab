/*
 * Exposes one shared PartitionDictionary, default-constructed when the type is initialized.
 */
namespace anns
{
	internal sealed class PartitionDictionary
	{
		protected internal static readonly PartitionDictionary captionDisposed=
			new PartitionDictionary();
	}
}
