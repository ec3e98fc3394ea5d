/*
 * Opens a new TCP connection to a fixed host and port on each connect call, wraps it in a
 * JavaSocket and rethrows a failed connect as OceanIOException.
 */
using System;
using zalvoza.ocean.common;


namespace zalvoza.ocean.net
{
	public class JavaSocketFactory : ScmSocketFactory
	{
		private readonly String host;
		private readonly int port;

	    public JavaSocketFactory(String host, int port) {
            this.host = host;
            this.port = port;
        }

	    public ScmSocket connect()
		{
            java.net.Socket socket = null;
		    try
		    {
				socket = new java.net.Socket(host, port);
		    }
		    catch (java.io.IOException e)
		    {
		        throw new OceanIOException(e);
		    }
            ScmSocket s = new JavaSocket(socket);
			return s;
		}
	}
}
