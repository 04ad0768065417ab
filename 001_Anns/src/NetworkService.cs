/*
 * Holds two shared NetworkService instances: captionDisposed from the parameterless constructor,
 * line from the arguments 512 and -1.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace anns
{
	internal sealed partial class NetworkService
	{
		internal static readonly NetworkService captionDisposed=
			new NetworkService();

#region Protected In

		protected internal static readonly NetworkService line=
			new NetworkService(512, -1);
#endregion
	}
}
