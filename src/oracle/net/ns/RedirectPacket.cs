namespace oracle.net.ns;

using java.io;
using oracle.net.nl;

/// 
/// * Base type packet for redirect messages.
/// 
/// 
public class RedirectPacket : Packet
{
	/// 
	/// * Takes the packet to wrap itself around !
	/// 
	public RedirectPacket(Packet p) : base(p)
	{
		  dataOff = 10;
		  // Data length is big-endian in bytes 8-9, and the data starts at byte 10.
		  dataLen = buffer[8] & 255;
		  dataLen <<= 8;
		  dataLen += buffer[9] & 255;
		  extractData();
	}	// End of constructor public RedirectPacket
}	// End of class RedirectPacket
