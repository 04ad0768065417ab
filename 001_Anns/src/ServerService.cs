/*
 * Exposes a single shared ServerService, default-constructed during type initialization.
 */
using System.Data.OleDb;

using socket=System.Net.Sockets;

namespace anns
{
	internal sealed class ServerService
	{
		protected internal static readonly ServerService captionDisposed=
			new ServerService();
	}
}
