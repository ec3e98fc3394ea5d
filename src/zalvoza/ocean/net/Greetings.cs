/*
 * Holds a pair of handshake values and performs the client side of a one-byte handshake: write the
 * client greeting, flush, read one byte back, and accept the socket only if that byte equals the
 * server greeting.
 */
using zalvoza.ocean.common;
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	public class Greetings 
	{
		public readonly int clientGreeting;
		public readonly int serverGreeting;						
	    
        public Greetings(int clientGreeting, int serverGreeting) {
            this.clientGreeting = clientGreeting;
            this.serverGreeting = serverGreeting;
        }

        public static bool greet(ScmSocket socket, Greetings gr) {
		    try {
				java.io.OutputStream os = socket.getOutputStream();
				os.write(gr.clientGreeting);
				os.flush();
				java.io.InputStream @is = socket.getInputStream();
				// OutputStream.write sends only the low 8 bits of the int and read returns 0 to
				// 255, or -1 at end of stream, so a server greeting outside 0 to 255 can never
				// match.
				int @in = @is.read();
				return @in == gr.serverGreeting;    
		    } catch (java.io.IOException e) {
				java.lang.System.err.println("IOException while greeting socket=" + socket + " e=" + e);
				return false;
		    }
		}
	}
}
