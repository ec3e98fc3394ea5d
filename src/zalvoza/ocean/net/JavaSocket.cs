/*
 * Wraps a java.net.Socket as an ScmSocket, turning IOException from stream access into the
 * unchecked OceanIOException, closing through ScmUtils.closeSock and showing the inner socket in
 * ToString.
 */
using System;
using zalvoza.ocean.common;


namespace zalvoza.ocean.net
{
	public class JavaSocket: ScmSocket
	{
		private readonly java.net.Socket socket;
		
		public JavaSocket(java.net.Socket socket)
		{
			this.socket = socket;
		}
		
	    public java.io.InputStream getInputStream() {
            // The caught exception is kept in a local and thrown after the catch block, so the
            // only exits are the successful return and this throw.
            java.io.IOException e;
		    try
		    {
				return socket.getInputStream();
		    }
		    catch (java.io.IOException e1)
		    {
		        e = e1;
		    }
            throw new OceanIOException(e);
	    }
		
	    public java.io.OutputStream getOutputStream() {
            java.io.IOException e;
		    try
		    {
				return socket.getOutputStream();
		    }
		    catch (java.io.IOException e1)
		    {
		        e = e1;
		    }
            throw new OceanIOException(e);
	    }
		
		public void close()
		{
            ScmUtils.closeSock(socket);
		}

        /// <summary>
        /// Turns keep-alive on after construction, for sockets created without it, such as those
        /// from JavaSocketFactory.
        /// </summary>
        public void keepAlive()
        {
            SocketUtils.setKeepAlive(socket, true);
        }

        public override String ToString()
        {
	        return base.ToString() + "(" + socket + ")";
        }
	}		
}
