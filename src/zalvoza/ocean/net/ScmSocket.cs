/*
 * Declares a socket that exposes Java input and output streams and a close call.
 */
using java.io;
using java.net;

namespace zalvoza.ocean.net
{
	public interface ScmSocket
	{
		InputStream getInputStream();
		OutputStream getOutputStream();
		void close();
	}
}
