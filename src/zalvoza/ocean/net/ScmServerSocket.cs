/*
 * Declares a server socket that accepts ScmSocket connections and can be closed.
 */
using java.io;
using java.net;

namespace zalvoza.ocean.net
{
	public interface ScmServerSocket
	{
		void close();
		ScmSocket accept();
	}
}
