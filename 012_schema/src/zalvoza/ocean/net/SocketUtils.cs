// Own type restored from its callers: zalvoza.ocean.net.SocketUtils, socket option helpers.
using System;

namespace zalvoza.ocean.net
{
	public class SocketUtils
	{
		private SocketUtils()
		{
		}

		/// <summary>
		/// Turns TCP keep-alive on or off; a socket that refuses (for example because it is
		/// already closed) is only logged, as the connection stays usable without it.
		/// </summary>
		public static void setKeepAlive(java.net.Socket socket, bool on)
		{
			try
			{
				socket.setKeepAlive(on);
			}
			catch (java.net.SocketException e)
			{
				global::ocean.common.Err.info(e, "setKeepAlive failed");
			}
		}
	}
}
