/*
 * Declares a callback that is run with an ScmSocket.
 */
using zalvoza.ocean.io;
using zalvoza.ocean.net;

namespace zalvoza.ocean.io
{
	public interface OceanClientProc
	{
		void run(ScmSocket socket);
	}
}
