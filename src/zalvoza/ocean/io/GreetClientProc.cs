/*
 * Wraps another OceanClientProc behind a one-byte handshake: it reads a byte, and if it equals the
 * client greeting it writes and flushes the server greeting. After that it passes the socket to
 * the wrapped proc.
 */
namespace zalvoza.ocean.io
{
	using com.ms.vjsharp.cor;
	using zalvoza.ocean.common;
	using Err = global::ocean.common.Err;
	using zalvoza.ocean.net;
	using java.io;
	using java.lang;

	public class GreetClientProc : OceanClientProc
	{
		public readonly OceanClientProc proc;
		public readonly Greetings greet;

		public GreetClientProc(OceanClientProc proc, Greetings greet)
		{
			this.proc = proc;
			this.greet = greet;
		}

		public virtual void run(ScmSocket socket)
		{
			try
			{
				InputStream inputStream = socket.getInputStream();
				int i = inputStream.read();

				if (i != this.greet.clientGreeting)
				{
					// A mismatched byte, or -1 at end of stream, returns without ever running the
					// wrapped proc.
					return;
				}

				OutputStream outputStream = socket.getOutputStream();

				outputStream.write(this.greet.serverGreeting);
				outputStream.flush();
			}
			catch (IOException ioException)
			{
				// An IOException during the handshake is only logged, and execution still falls
				// through to the wrapped proc.
				Err.info(ioException);
			}

			this.proc.run(socket);
		}
	}
}
