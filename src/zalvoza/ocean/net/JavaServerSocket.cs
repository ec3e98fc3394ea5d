/*
 * Adapts a java.net.ServerSocket to ScmServerSocket, wrapping each accepted connection in a
 * JavaSocket whose keep-alive is set as configured, on by default.
 */
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	public class JavaServerSocket : ScmServerSocket
	{
		private readonly java.net.ServerSocket socket;
	    private readonly bool keepAlive;

	    public JavaServerSocket(java.net.ServerSocket socket) {
            this.socket = socket;
            keepAlive = true;
        }

	    public JavaServerSocket(java.net.ServerSocket socket, bool keepAlive) {
	        this.socket = socket;
	        this.keepAlive = keepAlive;
	    }

	    public void close()  {
		    // Errors from closing are ignored, so close never throws.
		    try
		    {
				socket.close();
		    }
		    catch (java.io.IOException e)
		    {
		    }
		}

	    public ScmSocket accept()  {
			try {
				java.net.Socket s = socket.accept();
				// Both a null socket and an IOException end in a null result, which is what the
				// accept loop in MultiServerSocket treats as the end of accepting.
				if (s == null) { return null; }

                SocketUtils.setKeepAlive(s, keepAlive);

				return new JavaSocket(s);
			}
			catch (java.io.IOException e) {
				return null;
			}
		}
	}
}
