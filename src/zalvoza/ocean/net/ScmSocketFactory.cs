/*
 * Declares a factory whose connect call returns an ScmSocket.
 */
using java.net;

namespace zalvoza.ocean.net
{
	public interface ScmSocketFactory
	{
		ScmSocket connect();
	}
}
