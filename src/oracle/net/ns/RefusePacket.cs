namespace oracle.net.ns;

using java.io;
using oracle.net.nl;

/// 
/// * Base packet type for refuse messages.
/// 
/// 
public class RefusePacket : Packet
{
	protected internal int userReason;
	protected internal int systemReason;

	/// 
	/// * Takes the packet to wrap itself around !
	/// 
	public RefusePacket(Packet p) : base(p)
	{
		// Bytes 8 and 9 hold user and system reasons, read signed; big-endian data length follows
		// in bytes 10-11.
		userReason = buffer[8];
		systemReason = buffer[9];
		dataOff = 12;
		dataLen = buffer[10] & 255;
		dataLen <<= 8;
		dataLen += buffer[11] & 255;
		extractData();
	}	// End of constructor public RefusePacket
}	// End of class RefusePacket
