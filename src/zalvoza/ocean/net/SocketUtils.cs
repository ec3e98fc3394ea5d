// zalvoza.ocean.net.SocketUtils: socket option helpers.
using System;
using System.Reflection;
using System.Net.Sockets;

namespace zalvoza.ocean.net
{
	public class SocketUtils
	{
		private SocketUtils()
		{
		}

		/// <summary>
		/// Turns TCP keep-alive on or off. The J# replacement's java.net.Socket has no
		/// setKeepAlive, so the option is set on the .NET connection it wraps. A socket that refuses
		/// (for example because it is already closed) is only logged: the connection stays usable
		/// without the option.
		/// </summary>
		public static void setKeepAlive(java.net.Socket socket, bool on)
		{
			global::ocean.common.Err.errN(socket);
			System.Net.Sockets.Socket s = tryGetNetSocket(socket);
			if (s == null)
			{
				global::ocean.common.Err.info("setKeepAlive: no .NET socket under " + socket);
				return;
			}
			try
			{
				s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, on);
			}
			catch (SocketException e)
			{
				global::ocean.common.Err.info(e, "setKeepAlive failed");
			}
			catch (ObjectDisposedException e)
			{
				global::ocean.common.Err.info(e, "setKeepAlive on a closed socket");
			}
		}

		/// <summary>
		/// The .NET socket held by the Java socket object: its TcpClient's (or Socket) field.
		/// </summary>
		private static System.Net.Sockets.Socket tryGetNetSocket(java.net.Socket socket)
		{
			for (Type t = socket.GetType(); t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(socket);
					if (v is TcpClient)
					{
						return ((TcpClient) v).Client;
					}
					if (v is System.Net.Sockets.Socket)
					{
						return (System.Net.Sockets.Socket) v;
					}
				}
			}
			return null;
		}
	}
}
