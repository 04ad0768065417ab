/*
 * Exposes a single shared GroupResolver, default-constructed when the type is first initialized.
 */
using System.Data.OleDb;

namespace anns
{
	internal sealed class GroupResolver
	{
		internal static readonly GroupResolver captionDisposed=
			new GroupResolver();
	}
}
